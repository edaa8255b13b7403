/// <summary>
/// Display-only effect: its constructor sets localized texts, a sprite number and border style 1,
/// and nothing is overridden.
/// </summary>
public class HeavyFireballEffect : AppliedEffect
{

	public HeavyFireballEffect(EffectManager _effectManager) :
		base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_HeavyFireballEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HeavyFireballEffect");
		spriteNum = 47174;
		borderStyle = 1;
	}
}
