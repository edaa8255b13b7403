/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class EntangleBoonEffect : BoonEffect
{
    public EntangleBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "EntangleBoonEffect", 52251)
    {
    }
}
