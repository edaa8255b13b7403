/// <summary>
/// A monster class: +3 maximum health.
/// </summary>
public class ClassGorgon : PlayerClass
{
    public ClassGorgon()
    {
        name = TextManager.getTextManager().GetText("ClassName_Gorgon");
        description = TextManager.getTextManager().GetText("ClassDesc_Gorgon");
        spriteNumber = 4098;
        portraitName = "Gorgon";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Like the fighter but by 3: health 10 of 12 becomes 13 of 15; raising the maximum first
        // keeps the gap.
        _player.HealthMax += 3;
        _player.Health += 3;
    }
}
