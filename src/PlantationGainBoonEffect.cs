/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PlantationGainBoonEffect : BoonEffect
{
    public PlantationGainBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "PlantationGainBoonEffect", 52274)
    {
    }
}
