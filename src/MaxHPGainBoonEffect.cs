/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class MaxHPGainBoonEffect : AmountBoonEffect
{
    public MaxHPGainBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public MaxHPGainBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "MaxHPGainBoonEffect", 52265, _amount)
    {
    }
}
