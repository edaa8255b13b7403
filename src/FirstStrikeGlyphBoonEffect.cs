/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class FirstStrikeGlyphBoonEffect : AppliedEffect
{
    public FirstStrikeGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_FirstStrikeGlyphBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FirstStrikeGlyphBoonEffect");
        spriteNum = 52252;
        borderStyle = 1;
    }
}
