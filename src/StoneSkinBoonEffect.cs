/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneSkinBoonEffect : BoonEffect
{
    public StoneSkinBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "StoneSkinBoonEffect", 52279)
    {
    }
}
