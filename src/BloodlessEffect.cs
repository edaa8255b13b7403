/// <summary>
/// BloodPickupHandler leaves no blood pool for an enemy that has it.
/// </summary>
public class BloodlessEffect : MarkerEffect
{
    public BloodlessEffect(EffectManager _effectManager) :
        base(_effectManager, "BloodlessEffect", 47259)
    {
    }
}
