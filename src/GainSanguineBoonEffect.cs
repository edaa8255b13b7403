/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class GainSanguineBoonEffect : AmountBoonEffect
{
    public GainSanguineBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public GainSanguineBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "GainSanguineBoonEffect", 52255, _amount)
    {
    }
}
