/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class HumilityBoonEffect : AppliedEffect
{
    public HumilityBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_HumilityBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HumilityBoonEffect");
        spriteNum = 52257;
        borderStyle = 1;
    }
}
