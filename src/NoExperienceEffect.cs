/// <summary>
/// EnemyBase gives no experience for an enemy that has it.
/// </summary>
public class NoExperienceEffect : AppliedEffect
{
    public NoExperienceEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_NoExperienceEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_NoExperienceEffect");
        spriteNum = 47265;
        borderStyle = 1;
    }
}
