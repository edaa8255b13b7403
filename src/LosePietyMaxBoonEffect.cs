/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LosePietyMaxBoonEffect : AppliedEffect
{
    public LosePietyMaxBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_LosePietyMaxBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LosePietyMaxBoonEffect");
        spriteNum = 52261;
        borderStyle = 1;
    }
}
