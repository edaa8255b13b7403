/// <summary>
/// Marks an undead enemy.
/// </summary>
public class UndeadEffect : MarkerEffect
{
    public UndeadEffect(EffectManager _effectManager) :
        base(_effectManager, "UndeadEffect", 47271)
    {
    }
}
