/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class CorrosionBoonEffect : AppliedEffect
{
    public CorrosionBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_CorrosionBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CorrosionBoonEffect");
        spriteNum = 52248;
        borderStyle = 1;
    }
}
