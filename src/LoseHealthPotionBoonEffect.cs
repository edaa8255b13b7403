/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LoseHealthPotionBoonEffect : AppliedEffect
{
    public LoseHealthPotionBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_LoseHealthPotionBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LoseHealthPotionBoonEffect");
        spriteNum = 52259;
        borderStyle = 1;
    }
}
