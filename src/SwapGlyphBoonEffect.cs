/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class SwapGlyphBoonEffect : AppliedEffect
{
    public SwapGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_SwapGlyphBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SwapGlyphBoonEffect");
        spriteNum = 52281;
        borderStyle = 1;
    }
}
