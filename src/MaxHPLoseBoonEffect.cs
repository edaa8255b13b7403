/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class MaxHPLoseBoonEffect : AmountBoonEffect
{
    public MaxHPLoseBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public MaxHPLoseBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "MaxHPLoseBoonEffect", 52266, _amount)
    {
    }
}
