/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ChaosBoonEffect : BoonEffect
{
    public ChaosBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "ChaosBoonEffect", 52244)
    {
    }
}
