/// <summary>
/// Drinks blood pools (SanguineEffect); BloodmageManaPotionHandler takes the place of the plain mana
/// potion handler and, with BloodMagePowerHungryEffect, each mana potion adds to the blood share.
/// </summary>
public class ClassBloodmage : PlayerClass
{
    public ClassBloodmage()
    {
        name = TextManager.getTextManager().GetText("ClassName_Bloodmage");
        description = TextManager.getTextManager().GetText("ClassDesc_Bloodmage");
        spriteNumber = 4107;
        portraitName = "Bloodmage";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(BloodMagePowerHungryEffect));
        _player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_player.Effects, 0.25f));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new BloodmageManaPotionHandler());
    }
}
