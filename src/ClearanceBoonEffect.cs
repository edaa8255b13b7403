/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ClearanceBoonEffect : AppliedEffect
{
    public ClearanceBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_ClearanceBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ClearanceBoonEffect");
        spriteNum = 52246;
        borderStyle = 1;
    }
}
