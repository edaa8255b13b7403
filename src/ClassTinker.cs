/// <summary>
/// The tinker's perks are shown as effects; it starts with a compression seal.
/// </summary>
public class ClassTinker : PlayerClass
{
    public ClassTinker()
    {
        name = TextManager.getTextManager().GetText("ClassName_Tinker");
        description = TextManager.getTextManager().GetText("ClassDesc_Tinker");
        spriteNumber = 4110;
        portraitName = "Tinker";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(TinkerMacguyverEffect));
        _player.Effects.AddEffect(typeof(TinkerMerchantEffect));
        _player.Effects.AddEffect(typeof(TinkerNegotiatorEffect));
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new CompressionSealItem()));
    }
}
