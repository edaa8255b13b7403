/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class ChaosBoonEffect : AppliedEffect
{
    public ChaosBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_ChaosBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ChaosBoonEffect");
        spriteNum = 52244;
        borderStyle = 1;
    }
}
