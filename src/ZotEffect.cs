/// <summary>
/// Display of the zot orb halving the enemy's maximum health.
/// </summary>
public class ZotEffect : MarkerEffect
{
    public ZotEffect(EffectManager _effectManager) :
        base(_effectManager, "ZotEffect", 47273)
    {
    }
}
