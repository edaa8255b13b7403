/// <summary>
/// Pact display; PlayerObject.HasTakenPact and the pact maker's handler check for it.
/// </summary>
public class WarriorPactEffect : AppliedEffect
{
    public WarriorPactEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_WarriorPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WarriorPactEffect");
        spriteNum = 47255;
        borderStyle = 1;
    }
}
