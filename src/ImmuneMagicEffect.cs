/// <summary>
/// Plain effect with localized texts and a sprite number, leaving borderStyle as the base class has
/// it.
/// </summary>
public class ImmuneMagicEffect : AppliedEffect
{

    public ImmuneMagicEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneMagicEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneMagicEffect");
        spriteNum = 6163;
    }

}
