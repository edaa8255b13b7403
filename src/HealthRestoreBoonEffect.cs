/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class HealthRestoreBoonEffect : AmountBoonEffect
{
    public HealthRestoreBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public HealthRestoreBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "HealthRestoreBoonEffect", 52256, _amount)
    {
    }
}
