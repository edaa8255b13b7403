/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class LowerMaxResistBoonEffect : AppliedEffect
{
    public LowerMaxResistBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_LowerMaxResistBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LowerMaxResistBoonEffect");
        spriteNum = 52262;
        borderStyle = 1;
    }
}
