/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class WallBlastGlyphBoonEffect : AppliedEffect
{
    public WallBlastGlyphBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_WallBlastGlyphBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WallBlastGlyphBoonEffect");
        spriteNum = 52282;
        borderStyle = 1;
    }
}
