/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PietyBoonEffect : AmountBoonEffect
{
    public PietyBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public PietyBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "PietyBoonEffect", 52272, _amount)
    {
    }
}
