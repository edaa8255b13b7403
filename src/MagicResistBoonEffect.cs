/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class MagicResistBoonEffect : AmountBoonEffect
{
    public MagicResistBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public MagicResistBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "MagicResistBoonEffect", 52263, _amount)
    {
    }
}
