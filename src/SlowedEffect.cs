/// <summary>
/// EnemyBase queues the slow removal when the enemy is hit.
/// </summary>
public class SlowedEffect : MarkerEffect
{
    public SlowedEffect(EffectManager _effectManager) :
        base(_effectManager, "SlowedEffect", 47270)
    {
    }
}
