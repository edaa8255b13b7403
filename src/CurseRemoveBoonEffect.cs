/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class CurseRemoveBoonEffect : AmountBoonEffect
{
    public CurseRemoveBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public CurseRemoveBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "CurseRemoveBoonEffect", 52249, _amount)
    {
    }
}
