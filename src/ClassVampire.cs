/// <summary>
/// The vampire's perks are shown as effects; VampireDamnedEffect is checked by GodHandler and
/// ScoreHandler.
/// </summary>
public class ClassVampire : PlayerClass
{
    public ClassVampire()
    {
        name = TextManager.getTextManager().GetText("ClassName_Vampire");
        description = TextManager.getTextManager().GetText("ClassDesc_Vampire");
        spriteNumber = 4096;
        portraitName = "Vampire";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(VampireConvertEffect));
        _player.Effects.AddEffect(typeof(VampireDamnedEffect));
        _player.Effects.AddEffect(typeof(VampireThirstEffect));
        _player.Effects.AddEffect(typeof(VampireUndeadEffect));
    }
}
