/// <summary>
/// A holy warrior with 10% physical resistance. paladinNonConversionBoon is the boon shown at altars
/// that a paladin may not convert to (GodBoonInfoPanel hides its choose button).
/// </summary>
public class ClassPaladin : PlayerClass
{
    public static BoonInfo paladinNonConversionBoon = new BoonInfo();

    public ClassPaladin()
    {
        name = TextManager.getTextManager().GetText("ClassName_Paladin");
        description = TextManager.getTextManager().GetText("ClassDesc_Paladin");
        spriteNumber = 4102;
        portraitName = "Paladin";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(PaladinHolyShieldEffect));
        _player.Effects.AddEffect(typeof(PaladinHolyWorkEffect));
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 10f, _player.MaxResistance));
    }
}
