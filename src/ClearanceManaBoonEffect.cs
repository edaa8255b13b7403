/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ClearanceManaBoonEffect : AppliedEffect
{
    public ClearanceManaBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_ClearanceManaBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ClearanceManaBoonEffect");
        spriteNum = 52247;
        borderStyle = 1;
    }
}
