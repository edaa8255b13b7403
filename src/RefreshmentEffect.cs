/// <summary>
/// Boon display of the refreshment boon.
/// </summary>
public class RefreshmentEffect : AppliedEffect
{
    public RefreshmentEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_RefreshmentEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_RefreshmentEffect");
        spriteNum = 47269;
        borderStyle = 1;
    }
}
