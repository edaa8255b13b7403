/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class CleansingBoonEffect : AppliedEffect
{
    public CleansingBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_CleansingBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CleansingBoonEffect");
        spriteNum = 52245;
        borderStyle = 1;
    }
}
