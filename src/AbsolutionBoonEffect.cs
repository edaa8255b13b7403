/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class AbsolutionBoonEffect : BoonEffect
{
    public AbsolutionBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "AbsolutionBoonEffect", 52240)
    {
    }
}
