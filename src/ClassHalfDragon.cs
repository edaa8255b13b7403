/// <summary>
/// A monster class: +2 base damage.
/// </summary>
public class ClassHalfDragon : PlayerClass
{
    public ClassHalfDragon()
    {
        name = TextManager.getTextManager().GetText("ClassName_HalfDragon");
        description = TextManager.getTextManager().GetText("ClassDesc_HalfDragon");
        spriteNumber = 4099;
        portraitName = "HalfDragon";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Only base damage changes: +2 is added to whatever BaseDamage already holds rather than
        // overwriting it, so any earlier bonus survives.
        _player.BaseDamage += 2;
    }
}
