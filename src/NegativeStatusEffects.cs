/*
 * Defines negative status effects as AppliedEffect subclasses that hold display text and, for
 * some, a strength value. The stacking effects reformat their text from effectCount after each
 * base Apply and Remove and show the count as CornerText above one stack. The death-gaze effects
 * instead merge instances in CombineEffect by adding their percentages. Corroded and Cursed Apply
 * also queue an audio event when the managed entity includes the player flag, and Corroded records
 * a codex entry on each Apply.
 */
using UnityEngine;
using System.Collections.Generic;

public class CorrodedEffect:AppliedEffect
{
	public CorrodedEffect(EffectManager _effectManager):base(_effectManager)
	{
		// Formatted with 1 as a single-stack placeholder; Apply and Remove replace it with the
		// live effectCount.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), 1);
		
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect_codex");
		
		spriteNum = 47126;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
		base.Apply();
		
		// A bit test on the Affects flags, so the sound plays whenever the Player bit is set, even
		// if other bits are set too.
		if ((effectManager.AffectedEntity & Affects.Player) > 0)
		{
			EventManager.AddEvent(new AudioCorrosionEvent(0.0f, true));
		}
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), effectCount);
		// Queued on every Apply, including repeated stacks, with this effect's ToString() result
		// as the argument.
		EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
		// As in Remove, the count shows only above one stack, but this Apply never clears
		// CornerText itself.
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}
	}
	
	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), effectCount);
		// Example: going from 2 stacks to 1 clears the corner text; going from 3 to 2 shows "2".
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
}

/// <summary>
/// Only ShortDescription carries the count; Description is a fixed lookup set once in the
/// constructor.
/// </summary>
public class CorrosiveEffect:AppliedEffect
{
	public CorrosiveEffect(EffectManager _effectManager):base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CorrosiveEffect");
		// Formatted with whatever effectCount the base constructor left, unlike the other stacking
		// types here, which pass a literal 1.
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrosiveEffect"), effectCount);
		
		spriteNum = 47124;
		
		// An exact equality test, not a flag test: an entity whose Affects value combines Enemy
		// with other bits keeps sprite 47124.
		if (_effectManager.AffectedEntity == Affects.Enemy)
		{
			spriteNum = 47125;
		}
		borderStyle = 1;
		
		// Sets CornerText from the starting effectCount so the corner state matches that count
		// before any Apply.
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}

	public override void Apply()
	{
		base.Apply();
		
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrosiveEffect"), effectCount);
		// Both Apply and Remove clear CornerText at one stack or fewer, so the corner number
		// always follows the latest count.
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
	
	public override void Remove()
	{
		base.Remove();
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrosiveEffect"), effectCount);
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
}

public class CowardlyEffect:AppliedEffect
{
	public CowardlyEffect(EffectManager _effectManager):base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CowardlyEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CowardlyEffect");
		
		spriteNum = 47127;
		borderStyle = 1;
	}
}

public class CrushingBlowEffect:AppliedEffect
{
	/// <summary>
	/// Field initialisers run before the constructor body, so the Description below is formatted
	/// with 75; changing crushVal after construction does not update the text.
	/// </summary>
	public int crushVal = 75;
	
	public CrushingBlowEffect(EffectManager _effectManager):base(_effectManager)
	{
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CrushingBlowEffect"), crushVal);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CrushingBlowEffect");

		codexDescription = TextManager.getTextManager().GetText("EffectDescription_CrushingBlowEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CrushingBlowEffect_codex");

		spriteNum = 47131;
		borderStyle = 1;
	}
}

public class CurseStrikeEffect:AppliedEffect
{
		
	public CurseStrikeEffect(EffectManager _effectManager):base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CurseStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CurseStrikeEffect");
		
		spriteNum = 47133;
		borderStyle = 1;
	}
}

/// <summary>
/// Stacks like CorrodedEffect, but its Apply also clears CornerText at one stack and it queues no
/// codex event.
/// </summary>
public class CursedEffect:AppliedEffect
{
	public CursedEffect(EffectManager _effectManager):base(_effectManager)
	{
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), 1);
		
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_CursedEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect_codex");
		
		spriteNum = 47132;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
		base.Apply();
		
		// Same Player bit test as CorrodedEffect, here triggering the cursed sound.
		if ((effectManager.AffectedEntity & Affects.Player) > 0)
		{
			EventManager.AddEvent(new AudioCursedEvent(0f));
		}
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), effectCount);
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
	
	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CursedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CursedEffect"), effectCount);
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
}

/// <summary>
/// Sets no borderStyle, so it keeps the base default rather than the value 1 used by the other
/// types in this file.
/// </summary>
public class DamageDecayEffect:AppliedEffect
{
	public DamageDecayEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_DamageDecayEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageDecayEffect");
		
		spriteNum = 6177;
	}
}

public class DamageReductionEffect:AppliedEffect
{
	public DamageReductionEffect(EffectManager _effectManager):base(_effectManager)
	{	
		spriteNum = 47134;
		borderStyle = 1;
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), 1);
		
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect_codex");
	}
	
	/// <summary>
	/// Same count-driven refresh as CursedEffect without the sound: a count of 4 gives both strings
	/// formatted with 4 and CornerText "4".
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), effectCount);
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
	
	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), effectCount);
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
}

public class DamageToManaEffect:AppliedEffect
{
	public DamageToManaEffect(EffectManager _effectManager):base(_effectManager)
	{	
		Description = TextManager.getTextManager().GetText("EffectDescription_DamageToManaEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageToManaEffect");
		
		spriteNum = 47135;
		borderStyle = 1;
	}
}

public class DeathGazeStrikeEffect:AppliedEffect
{
	/// <summary>
	/// A fraction, not a whole percentage: 0.1 means 10 percent, and the text shows Floor(value *
	/// 100) cast to int.
	/// </summary>
	public float deathGazePercentage;
	
	public DeathGazeStrikeEffect(EffectManager _effectManager):base(_effectManager)
	{
		deathGazePercentage = 0.1f;
		
		// Floor drops fractional percentages, so 0.125 is shown as 12.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
		
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect_codex");
		
		spriteNum = 47137;
		borderStyle = 1;
	}
	
	/// <summary>
	/// Only the parameterless constructor sets the codex strings; this one sets just the formatted
	/// text, sprite and border.
	/// </summary>
	public DeathGazeStrikeEffect(EffectManager _effectManager, float _deathGazePercentage):base(_effectManager)
	{
		deathGazePercentage = _deathGazePercentage;
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
		
		spriteNum = 47137;
		borderStyle = 1;
	}
	
	/// <summary>
	/// Re-renders the same percentage after the base Apply; the value itself changes only in
	/// CombineEffect.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
	}
	
	/// <summary>
	/// The argument must be a DeathGazeStrikeEffect or the cast throws; two 0.1 instances combine
	/// to 0.2, shown as 20, with no upper bound applied.
	/// </summary>
	public override void CombineEffect(AppliedEffect _effect)
	{
		deathGazePercentage += ((DeathGazeStrikeEffect)_effect).deathGazePercentage;
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), (int)Mathf.Floor(deathGazePercentage * 100));
	}
}

/// <summary>
/// Player-side variant holding a whole-number percentage instead of a fraction, shown without
/// scaling; it reuses the enemy ShortDescription key but has its own Description and codex
/// Description keys.
/// </summary>
public class DeathGazeStrikeEffect_player:AppliedEffect
{
	public int deathGazePercentage;
	
	public DeathGazeStrikeEffect_player(EffectManager _effectManager):base(_effectManager)
	{
		deathGazePercentage = 10;
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);
		

		codexDescription = TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect_codex");

		spriteNum = 47136;
		borderStyle = 1;
	}
	
	public DeathGazeStrikeEffect_player(EffectManager _effectManager, int _deathGazePercentage):base(_effectManager)
	{
		deathGazePercentage = _deathGazePercentage;
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);
		
		spriteNum = 47136;
		borderStyle = 1;
	}
	
	public override void Apply()
	{
		base.Apply();
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);
		// CornerText shows the percentage itself, not a stack count, and is set even at the
		// starting value of 10.
		CornerText = deathGazePercentage.ToString();
	}
	
	/// <summary>
	/// Adds the other instance's integer percentage, e.g. 10 plus 15 gives 25 and CornerText "25";
	/// the cast throws if the argument is another effect type.
	/// </summary>
	public override void CombineEffect(AppliedEffect _effect)
	{
		deathGazePercentage += ((DeathGazeStrikeEffect_player)_effect).deathGazePercentage;
		
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"), deathGazePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"), deathGazePercentage);
		CornerText = deathGazePercentage.ToString();
	}
}
