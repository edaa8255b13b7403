/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class HumilityBoonEffect : BoonEffect
{
    public HumilityBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "HumilityBoonEffect", 52257)
    {
    }
}
