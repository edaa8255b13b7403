/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class SpiritPactEffect : AppliedEffect
{
    public SpiritPactEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SpiritPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpiritPactEffect");
        spriteNum = 47254;
        borderStyle = 1;
    }
}
