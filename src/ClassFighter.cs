/// <summary>
/// A sturdy melee class: +5 maximum health.
/// </summary>
public class ClassFighter : PlayerClass
{
    public ClassFighter()
    {
        name = TextManager.getTextManager().GetText("ClassName_Fighter");
        description = TextManager.getTextManager().GetText("ClassDesc_Fighter");
        spriteNumber = 4096;
        portraitName = "Fighter";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Raising the maximum first and current health by the same 5 keeps the gap unchanged:
        // health 10 of 12 becomes 15 of 17.
        _player.HealthMax += 5;
        _player.Health += 5;
    }
}
