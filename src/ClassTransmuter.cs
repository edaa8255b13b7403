/// <summary>
/// The transmuter's perks are shown as effects; it starts with a transmutation seal.
/// </summary>
public class ClassTransmuter : PlayerClass
{
    public ClassTransmuter()
    {
        name = TextManager.getTextManager().GetText("ClassName_Transmuter");
        description = TextManager.getTextManager().GetText("ClassDesc_Transmuter");
        spriteNumber = 4109;
        portraitName = "Transmuter";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(TransmuterDungeonLoreEffect));
        _player.Effects.AddEffect(typeof(TransmuterFocusEffect));
        _player.Effects.AddEffect(typeof(TransmuterSpiritSwordEffect));
        EventManager.AddEvent(new InventoryAddItemEvent(_player, new TransmutationSealItem()));
    }
}
