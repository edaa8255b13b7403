/// <summary>
/// Boon display of the refreshment boon.
/// </summary>
public class RefreshmentEffect : MarkerEffect
{
    public RefreshmentEffect(EffectManager _effectManager) :
        base(_effectManager, "RefreshmentEffect", 47269)
    {
    }
}
