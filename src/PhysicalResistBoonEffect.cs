/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PhysicalResistBoonEffect : AmountBoonEffect
{
    public PhysicalResistBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public PhysicalResistBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "PhysicalResistBoonEffect", 52271, _amount)
    {
    }
}
