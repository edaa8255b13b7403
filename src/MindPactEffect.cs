/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class MindPactEffect : AppliedEffect
{
    public MindPactEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MindPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MindPactEffect");
        spriteNum = 47252;
        borderStyle = 1;
    }
}
