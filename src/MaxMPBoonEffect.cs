/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class MaxMPBoonEffect : AmountBoonEffect
{
    public MaxMPBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public MaxMPBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "MaxMPBoonEffect", 52267, _amount)
    {
    }
}
