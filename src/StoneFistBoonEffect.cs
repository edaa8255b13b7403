/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneFistBoonEffect : BoonEffect
{
    public StoneFistBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "StoneFistBoonEffect", 52277)
    {
    }
}
