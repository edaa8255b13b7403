/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class FlamesBoonEffect : BoonEffect
{
    public FlamesBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "FlamesBoonEffect", 52253)
    {
    }
}
