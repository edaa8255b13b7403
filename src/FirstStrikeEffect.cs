/// <summary>
/// Display-only effect: localized texts keyed by the class name, a sprite number and border style
/// 1, with no overridden behaviour.
/// </summary>
public class FirstStrikeEffect : AppliedEffect
{

    public FirstStrikeEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_FirstStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FirstStrikeEffect");
        spriteNum = 47120;
		borderStyle = 1;
	}

}
