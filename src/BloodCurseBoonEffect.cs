/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class BloodCurseBoonEffect : AppliedEffect
{
    public BloodCurseBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodCurseBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodCurseBoonEffect");
        spriteNum = 52243;
        borderStyle = 1;
    }
}
