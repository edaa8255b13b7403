/// <summary>
/// BloodPickupHandler leaves no blood pool for an enemy that has it.
/// </summary>
public class BloodlessEffect : AppliedEffect
{
    public BloodlessEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodlessEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodlessEffect");
        spriteNum = 47259;
        borderStyle = 1;
    }
}
