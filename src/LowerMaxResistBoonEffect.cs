/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LowerMaxResistBoonEffect : BoonEffect
{
    public LowerMaxResistBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "LowerMaxResistBoonEffect", 52262)
    {
    }
}
