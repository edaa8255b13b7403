/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PetrifyGlyphBoonEffect : AppliedEffect
{
    public PetrifyGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_PetrifyGlyphBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PetrifyGlyphBoonEffect");
        spriteNum = 52270;
        borderStyle = 1;
    }
}
