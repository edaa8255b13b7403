/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LoseManaPotionBoonEffect : AppliedEffect
{
    public LoseManaPotionBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_LoseManaPotionBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LoseManaPotionBoonEffect");
        spriteNum = 52260;
        borderStyle = 1;
    }
}
