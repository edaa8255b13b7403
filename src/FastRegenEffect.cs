/// <summary>
/// Display-only effect whose constructor sets localized texts, a sprite number and border style 1,
/// with no behaviour overrides.
/// </summary>
public class FastRegenEffect : AppliedEffect
{

    public FastRegenEffect(EffectManager _effectManager) :
		base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_FastRegenEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FastRegenEffect");
		spriteNum = 47119;
		borderStyle = 1;
    }

}
