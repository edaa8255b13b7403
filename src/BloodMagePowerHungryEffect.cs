/// <summary>
/// BloodmageManaPotionHandler checks for it when a mana potion is drunk.
/// </summary>
public class BloodMagePowerHungryEffect : MarkerEffect
{
    public BloodMagePowerHungryEffect(EffectManager _effectManager) :
        base(_effectManager, "BloodMagePowerHungryEffect", 47258)
    {
    }
}
