/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class GainDamageBoonEffect : AmountBoonEffect
{
    public GainDamageBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public GainDamageBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "GainDamageBoonEffect", 52254, _amount)
    {
    }
}
