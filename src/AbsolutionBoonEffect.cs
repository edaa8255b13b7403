/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class AbsolutionBoonEffect : AppliedEffect
{
    public AbsolutionBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_AbsolutionBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_AbsolutionBoonEffect");
        spriteNum = 52240;
        borderStyle = 1;
    }
}
