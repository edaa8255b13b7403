/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneSkinBoonEffect : AppliedEffect
{
    public StoneSkinBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_StoneSkinBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinBoonEffect");
        spriteNum = 52279;
        borderStyle = 1;
    }
}
