/// <summary>
/// Goes berserk below half health (BerserkerEffect; PlayerObject raises the trigger), with +10% bonus
/// damage all the time.
/// </summary>
public class ClassBerserker : PlayerClass
{
    public ClassBerserker()
    {
        name = TextManager.getTextManager().GetText("ClassName_Berserker");
        description = TextManager.getTextManager().GetText("ClassDesc_Berserker");
        spriteNumber = 4097;
        portraitName = "Berserker";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.BonusDamagePercentage += 10;
        _player.Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(_player.Effects, 0.5f));
    }
}
