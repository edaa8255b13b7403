/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LoseManaPotionBoonEffect : BoonEffect
{
    public LoseManaPotionBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "LoseManaPotionBoonEffect", 52260)
    {
    }
}
