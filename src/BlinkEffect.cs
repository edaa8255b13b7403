/// <summary>
/// EnemyBase.TakeDamage blinks the enemy to a new place after a hit that does not kill it.
/// </summary>
public class BlinkEffect : MarkerEffect
{
    public BlinkEffect(EffectManager _effectManager) :
        base(_effectManager, "BlinkEffect", 47257)
    {
    }
}
