/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class GoldBoonEffect : AmountBoonEffect
{
    public GoldBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public GoldBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "GoldBoonEffect", 52284, _amount)
    {
    }
}
