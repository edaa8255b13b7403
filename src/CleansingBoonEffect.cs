/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class CleansingBoonEffect : BoonEffect
{
    public CleansingBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "CleansingBoonEffect", 52245)
    {
    }
}
