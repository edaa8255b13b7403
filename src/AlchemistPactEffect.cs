/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class AlchemistPactEffect : AppliedEffect
{
    public AlchemistPactEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_AlchemistPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_AlchemistPactEffect");
        spriteNum = 47250;
        borderStyle = 1;
    }
}
