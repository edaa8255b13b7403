/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LoseHealthPotionBoonEffect : BoonEffect
{
    public LoseHealthPotionBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "LoseHealthPotionBoonEffect", 52259)
    {
    }
}
