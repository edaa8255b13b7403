/// <summary>
/// Marks a blessed strike; GodHandler removes it once used.
/// </summary>
public class BlessStrikeEffect : MarkerEffect
{
    public BlessStrikeEffect(EffectManager _effectManager) :
        base(_effectManager, "BlessStrikeEffect", 47256)
    {
    }
}
