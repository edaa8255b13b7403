/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class CorrosionBoonEffect : BoonEffect
{
    public CorrosionBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "CorrosionBoonEffect", 52248)
    {
    }
}
