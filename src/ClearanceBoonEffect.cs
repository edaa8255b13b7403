/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ClearanceBoonEffect : BoonEffect
{
    public ClearanceBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "ClearanceBoonEffect", 52246)
    {
    }
}
