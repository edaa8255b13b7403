/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class MonsterMRBoonEffect : AmountBoonEffect
{
    public MonsterMRBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public MonsterMRBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "MonsterMRBoonEffect", 52268, _amount)
    {
    }
}
