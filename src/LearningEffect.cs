/// <summary>
/// Boon display of the learning boon.
/// </summary>
public class LearningEffect : AppliedEffect
{
    public LearningEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_LearningEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LearningEffect");
        spriteNum = 47260;
        borderStyle = 1;
    }
}
