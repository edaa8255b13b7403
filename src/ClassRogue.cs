/// <summary>
/// Dangerous and evasive: 10% dodge and +10% bonus damage.
/// </summary>
public class ClassRogue : PlayerClass
{
    public ClassRogue()
    {
        name = TextManager.getTextManager().GetText("ClassName_Rogue");
        description = TextManager.getTextManager().GetText("ClassDesc_Rogue");
        spriteNumber = 4105;
        portraitName = "Rogue";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Added to, not set: an existing 5 percent bonus becomes 15, stacking with other sources.
        _player.BonusDamagePercentage += 10;
        _player.Effects.AddEffect(typeof(RogueDangerousEffect));
        _player.Effects.AddEffect(typeof(RogueDexterousEffect));
        _player.Effects.AddEffect(typeof(RogueEvasiveEffect));
        // Dodge is built here so its 10 can be passed in; the three rogue effects above are added
        // by type alone.
        _player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(_player.Effects, 10));
    }
}
