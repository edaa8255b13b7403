/// <summary>
/// A swift fighter: 10% dodge (DodgeEffect).
/// </summary>
public class ClassMonk : PlayerClass
{
    public ClassMonk()
    {
        name = TextManager.getTextManager().GetText("ClassName_Monk");
        description = TextManager.getTextManager().GetText("ClassDesc_Monk");
        spriteNumber = 4103;
        portraitName = "Monk";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // AddEffectInstance is used instead of AddEffect because the effect needs its 10 passed to
        // the constructor; it is registered under the DodgeEffect type.
        _player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(_player.Effects, 10));
    }
}
