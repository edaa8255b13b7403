/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneHeartBoonEffect : AmountBoonEffect
{
    public StoneHeartBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public StoneHeartBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "StoneHeartBoonEffect", 52278, _amount)
    {
    }
}
