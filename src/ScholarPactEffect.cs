/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class ScholarPactEffect : AppliedEffect
{
    public ScholarPactEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ScholarPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ScholarPactEffect");
        spriteNum = 47253;
        borderStyle = 1;
    }
}
