/*
 * Holds a percentage bonus capped at 100 and stacks it by merging instances rather than keeping
 * copies: CombineEffect adds another instance's bonusPercent and re-caps, and SplitEffect
 * subtracts it and asks the EffectManager to drop the effect at zero or below. Both constructors
 * set the formatted text; only the parameterless one, which uses 10 percent, also sets codex text.
 * Apply registers a ConversionBonusHandler and queues sound and animation events at the player's
 * grid position only when a player exists, then always calls the base.
 */
using UnityEngine;

public class ConversionBonusEffect:AppliedEffect
{
	
	public int bonusPercent;
	
	public ConversionBonusEffect(EffectManager _effectManager):base(_effectManager)
	{
		bonusPercent = 10;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
		
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect_codex");
		
		spriteNum = 47128;
		borderStyle = 1;
	}
	
	public ConversionBonusEffect(EffectManager _effectManager, int _bonusPercent):base(_effectManager)
	{
		bonusPercent = _bonusPercent;
		// Values above 100 are clamped, e.g. 150 becomes 100; values at or below zero pass through
		// unchanged.
		if (bonusPercent > 100)
		{
			bonusPercent = 100;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
		
		spriteNum = 47128;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
		if (GameManager.player != null)
		{
			EventManager.AddHandler(new ConversionBonusHandler());
			EventManager.AddEvent(new AudioBuffEvent(0f));
			EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.01f));
		}
		
		base.Apply();
	}
	
	public override void CombineEffect(AppliedEffect _effect)
	{
		// The argument must be a ConversionBonusEffect or the cast throws; 60 combined with 50
		// gives 110, clamped to 100.
		bonusPercent += ((ConversionBonusEffect)_effect).bonusPercent;
		if (bonusPercent > 100)
		{
			bonusPercent = 100;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
	}
	
	public override void SplitEffect(AppliedEffect _effect)
	{
		Debug.Log("Holy FUCK! Who is trying to split conversion bonus effects and FOR THE LOVE OF BINLOR, WHY?");
		
		bonusPercent -= ((ConversionBonusEffect)_effect).bonusPercent;
		
		// Reaching zero or below removes the whole effect type through the manager instead of
		// refreshing the text, e.g. 30 minus 30.
		if (bonusPercent <= 0)
		{
			effectManager.RemoveEffect(typeof(ConversionBonusEffect));
		}else{
			Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ConversionBonusEffect"), bonusPercent);
			ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ConversionBonusEffect");
		}
	}
}
