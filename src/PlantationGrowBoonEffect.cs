/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PlantationGrowBoonEffect : BoonEffect
{
    public PlantationGrowBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "PlantationGrowBoonEffect", 52275)
    {
    }
}
