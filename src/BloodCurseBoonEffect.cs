/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class BloodCurseBoonEffect : BoonEffect
{
    public BloodCurseBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "BloodCurseBoonEffect", 52243)
    {
    }
}
