/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class KnockBackGlyphBoonEffect : AppliedEffect
{
    public KnockBackGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_KnockBackGlyphBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_KnockBackGlyphBoonEffect");
        spriteNum = 52258;
        borderStyle = 1;
    }
}
