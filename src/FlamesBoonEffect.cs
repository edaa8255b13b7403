/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class FlamesBoonEffect : AppliedEffect
{
    public FlamesBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_FlamesBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FlamesBoonEffect");
        spriteNum = 52253;
        borderStyle = 1;
    }
}
