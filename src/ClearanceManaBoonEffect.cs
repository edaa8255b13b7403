/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ClearanceManaBoonEffect : BoonEffect
{
    public ClearanceManaBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "ClearanceManaBoonEffect", 52247)
    {
    }
}
