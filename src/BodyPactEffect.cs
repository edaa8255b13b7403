/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class BodyPactEffect : AppliedEffect
{
    public BodyPactEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BodyPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BodyPactEffect");
        spriteNum = 47251;
        borderStyle = 1;
    }
}
