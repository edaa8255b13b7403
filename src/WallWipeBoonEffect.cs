/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class WallWipeBoonEffect : AmountBoonEffect
{
    public WallWipeBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public WallWipeBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "WallWipeBoonEffect", 52283, _amount)
    {
    }
}
