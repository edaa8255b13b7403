/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ManaRestoreBoonEffect : AmountBoonEffect
{
    public ManaRestoreBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public ManaRestoreBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "ManaRestoreBoonEffect", 52264, _amount)
    {
    }
}
