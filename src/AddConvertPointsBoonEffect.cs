/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class AddConvertPointsBoonEffect : AmountBoonEffect
{
    public AddConvertPointsBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public AddConvertPointsBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "AddConvertPointsBoonEffect", 52241, _amount)
    {
    }
}
