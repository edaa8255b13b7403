/// <summary>
/// Potions work better: +20% health and mana potion power.
/// </summary>
public class ClassChemist : PlayerClass
{
    public ClassChemist()
    {
        name = TextManager.getTextManager().GetText("ClassName_Chemist");
        description = TextManager.getTextManager().GetText("ClassDesc_Chemist");
        spriteNumber = 4111;
        portraitName = "Chemist";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.HealthPotionPower += 20;
        _player.ManaPotionPower += 20;
    }
}
