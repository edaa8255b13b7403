/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PlantBoonEffect : AmountBoonEffect
{
    public PlantBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 0)
    {
    }

    public PlantBoonEffect(EffectManager _effectManager, int _amount) :
        base(_effectManager, "PlantBoonEffect", 52273, _amount)
    {
    }
}
