/// <summary>
/// Plain effect that carries localized texts and a sprite number.
/// </summary>
public class ExhaustEffect : AppliedEffect
{

    public ExhaustEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ExhaustEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ExhaustEffect");
        // Unlike most effects here, it never assigns borderStyle.
        spriteNum = 6177;
    }

}
