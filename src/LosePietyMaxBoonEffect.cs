/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LosePietyMaxBoonEffect : BoonEffect
{
    public LosePietyMaxBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "LosePietyMaxBoonEffect", 52261)
    {
    }
}
