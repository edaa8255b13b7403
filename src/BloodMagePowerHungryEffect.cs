/// <summary>
/// BloodmageManaPotionHandler checks for it when a mana potion is drunk.
/// </summary>
public class BloodMagePowerHungryEffect : AppliedEffect
{
    public BloodMagePowerHungryEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodMagePowerHungryEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMagePowerHungryEffect");
        spriteNum = 47258;
        borderStyle = 1;
    }
}
