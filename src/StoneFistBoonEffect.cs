/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class StoneFistBoonEffect : AppliedEffect
{
    public StoneFistBoonEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_StoneFistBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneFistBoonEffect");
        spriteNum = 52277;
        borderStyle = 1;
    }
}
