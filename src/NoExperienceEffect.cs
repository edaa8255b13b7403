/// <summary>
/// EnemyBase gives no experience for an enemy that has it.
/// </summary>
public class NoExperienceEffect : MarkerEffect
{
    public NoExperienceEffect(EffectManager _effectManager) :
        base(_effectManager, "NoExperienceEffect", 47265)
    {
    }
}
