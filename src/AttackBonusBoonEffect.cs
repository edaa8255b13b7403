/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class AttackBonusBoonEffect : AmountBoonEffect
{
    public AttackBonusBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public AttackBonusBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "AttackBonusBoonEffect", 52242, _amount)
    {
    }
}
