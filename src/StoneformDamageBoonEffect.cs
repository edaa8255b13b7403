/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneformDamageBoonEffect : BoonEffect
{
    public StoneformDamageBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "StoneformDamageBoonEffect", 52280)
    {
    }
}
