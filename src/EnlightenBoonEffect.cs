/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class EnlightenBoonEffect : AppliedEffect
{
    public EnlightenBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_EnlightenBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_EnlightenBoonEffect");
        spriteNum = 52250;
        borderStyle = 1;
    }
}
