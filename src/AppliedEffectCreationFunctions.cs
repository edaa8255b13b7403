/// <summary>
/// Defines a group of effect types as AppliedEffect subclasses that carry only display data. Each
/// constructor passes the EffectManager to the base, looks up a long and a short description from
/// TextManager by a fixed key, and assigns a spriteNum and borderStyle. Every type except
/// RatLifeEffect also sets showCodex to false and uses border style 72. None of the plain types
/// override Apply or Remove, so their text is fetched once at construction and stays fixed.
/// RatLifeEffect is the stacking exception: it formats its text with effectCount and refreshes that
/// text and its CornerText after each base Apply and Remove.
/// </summary>
public class PaladinHolyShieldEffect:AppliedEffect
{
	/// <summary>
	/// The base constructor runs before this body, so every assignment below overrides whatever
	/// defaults AppliedEffect sets for these fields.
	/// </summary>
	public PaladinHolyShieldEffect(EffectManager _effectManager):base(_effectManager)
	{
		// showCodex is cleared in every type of this group except RatLifeEffect, which leaves the
		// base setting in place.
		showCodex = false;
		
		// Each key pair shares one suffix behind the EffectDescription_ and
		// EffectShortDescription_ prefixes; renaming a type does not rename its keys, so both
		// strings must exist under the exact suffix used here.
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyShield");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyShield");
		
		// No Apply or Remove override exists here, so nothing in this class touches these fields
		// or the strings above again after construction.
		spriteNum = 47197;
		borderStyle = 72;	
	}
}

/// <summary>
/// Differs from PaladinHolyShieldEffect only in its Paladin_HolyWork keys and spriteNum 47195.
/// </summary>
public class PaladinHolyWorkEffect:AppliedEffect
{
	public PaladinHolyWorkEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyWork");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyWork");
		
		spriteNum = 47195;
		borderStyle = 72;	
	}
}

/// <summary>
/// The three Priest types take consecutive spriteNum values from 47198 to 47200 in declaration
/// order.
/// </summary>
public class PriestGoodDrinkEffect:AppliedEffect
{
	public PriestGoodDrinkEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodDrink");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodDrink");
		
		spriteNum = 47198;
		borderStyle = 72;
	}
}

public class PriestGoodGollyEffect:AppliedEffect
{
	public PriestGoodGollyEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodGolly");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodGolly");
		
		spriteNum = 47199;
		borderStyle = 72;
	}
}

public class PriestGoodHealthEffect:AppliedEffect
{
	public PriestGoodHealthEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodHealth");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodHealth");
		
		spriteNum = 47200;
		borderStyle = 72;
	}
}

/// <summary>
/// The rat types use the RatMonarch_ key prefix rather than the class-name prefix Rat, so find
/// their text by key, not by class name.
/// </summary>
public class RatAusterityEffect:AppliedEffect
{
	public RatAusterityEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_RatMonarch_Austerity");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_RatMonarch_Austerity");
		
		// Austerity, Breeding and Loyalty use 47245, 47243 and 47244, which do not follow
		// declaration order, so read each value rather than inferring it from its neighbours.
		spriteNum = 47245;
		borderStyle = 72;
	}
}

public class RatBreedingEffect:AppliedEffect
{
	public RatBreedingEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_RatMonarch_Breeding");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_RatMonarch_Breeding");
		
		spriteNum = 47243;
		borderStyle = 72;
	}
}

/// <summary>
/// The only fixed-text type here whose spriteNum is a four-digit value; RatLifeEffect uses the next
/// one, 6170.
/// </summary>
public class RatConvertEffect:AppliedEffect
{
	public RatConvertEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_RatMonarch_Convert");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_RatMonarch_Convert");
		
		spriteNum = 6169;
		borderStyle = 72;
	}
}

/// <summary>
/// The only stacking type in this group: it keeps the base showCodex setting, uses borderStyle 1
/// instead of 72, and rewrites its text from effectCount whenever a stack is applied or removed.
/// </summary>
public class RatLifeEffect:AppliedEffect
{
	public RatLifeEffect(EffectManager _effectManager):base(_effectManager)
	{
		// A new instance stands for a single stack, so the count placeholder is filled with 1
		// until Apply reformats it with effectCount.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_RatLifeEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_RatLifeEffect"), 1);
		
		spriteNum = 6170;
		borderStyle = 1;
	}
	
	/// <summary>
	/// Calls base.Apply before formatting, so the text shows the effectCount the base leaves
	/// behind; for example a count of 3 yields both strings formatted with 3 and CornerText "3".
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_RatLifeEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_RatLifeEffect"), effectCount);
		// A single stack shows no corner number; this branch only ever sets CornerText and does
		// not clear it, leaving clearing to Remove.
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}
	}
	
	/// <summary>
	/// Mirrors Apply after base.Remove, so the text tracks the reduced count.
	/// </summary>
	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_RatLifeEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_RatLifeEffect"), effectCount);
		// Unlike Apply, this clears CornerText at one stack or fewer: if the count falls from 2 to
		// 1 the corner number disappears, while from 3 to 2 it shows "2".
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}else{
			CornerText = string.Empty;
		}
	}
}

/// <summary>
/// Loyalty's keys and spriteNum 47244 are its only differences from the other fixed-text rat types.
/// </summary>
public class RatLoyaltyEffect:AppliedEffect
{
	public RatLoyaltyEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_RatMonarch_Loyalty");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_RatMonarch_Loyalty");
		
		spriteNum = 47244;
		borderStyle = 72;
	}
}

/// <summary>
/// The Rogue types take spriteNum 47201 to 47203 in declaration order.
/// </summary>
public class RogueDangerousEffect:AppliedEffect
{
	public RogueDangerousEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Dangerous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Dangerous");
		
		spriteNum = 47201;
		borderStyle = 72;
	}
}

public class RogueDexterousEffect:AppliedEffect
{
	public RogueDexterousEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Dexterous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Dexterous");
		
		spriteNum = 47202;
		borderStyle = 72;
	}
}

public class RogueEvasiveEffect:AppliedEffect
{
	public RogueEvasiveEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Evasive");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Evasive");
		
		spriteNum = 47203;
		borderStyle = 72;
	}
}

/// <summary>
/// The Sorcerer types continue the run at 47204 to 47206.
/// </summary>
public class SorcererArcaneKnowledgeEffect:AppliedEffect
{
	public SorcererArcaneKnowledgeEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_ArcaneKnowledge");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_ArcaneKnowledge");
		
		spriteNum = 47204;
		borderStyle = 72;
	}
}

/// <summary>
/// The keys use the EssenseTransit spelling of the class name; GetText is called with that exact
/// string, so the text entries must match it.
/// </summary>
public class SorcererEssenseTransitEffect:AppliedEffect
{
	public SorcererEssenseTransitEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_EssenseTransit");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_EssenseTransit");
		
		spriteNum = 47205;
		borderStyle = 72;
	}
}

public class SorcererManaShieldEffect:AppliedEffect
{
	public SorcererManaShieldEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_ManaShield");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_ManaShield");
		
		spriteNum = 47206;
		borderStyle = 72;
	}
}

/// <summary>
/// The Thief types take 47207 to 47209, directly after the Sorcerer range.
/// </summary>
public class ThiefHoarderEffect:AppliedEffect
{
	public ThiefHoarderEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Hoarder");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Hoarder");
		
		spriteNum = 47207;
		borderStyle = 72;
	}
}

public class ThiefStabberEffect:AppliedEffect
{
	public ThiefStabberEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Stabber");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Stabber");
		
		spriteNum = 47208;
		borderStyle = 72;
	}
}

public class ThiefSurvivorEffect:AppliedEffect
{
	public ThiefSurvivorEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Survivor");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Survivor");
		
		spriteNum = 47209;
		borderStyle = 72;
	}
}

/// <summary>
/// The Tinker types take 47210 to 47212; the Tinker_Macguyver key spelling must match the text
/// entries exactly.
/// </summary>
public class TinkerMacguyverEffect:AppliedEffect
{
	public TinkerMacguyverEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Tinker_Macguyver");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Tinker_Macguyver");
		
		spriteNum = 47210;
		borderStyle = 72;
	}
}

public class TinkerMerchantEffect:AppliedEffect
{
	public TinkerMerchantEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Tinker_Merchant");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Tinker_Merchant");
		
		spriteNum = 47211;
		borderStyle = 72;
	}
}

public class TinkerNegotiatorEffect:AppliedEffect
{
	public TinkerNegotiatorEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Tinker_Negotiator");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Tinker_Negotiator");
		
		spriteNum = 47212;
		borderStyle = 72;
	}
}

/// <summary>
/// DungeonLore is declared before Focus but uses 47214 against Focus's 47213, so sprite values here
/// are not assigned by position.
/// </summary>
public class TransmuterDungeonLoreEffect:AppliedEffect
{
	public TransmuterDungeonLoreEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_DungeonLore");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_DungeonLore");
		
		spriteNum = 47214;
		borderStyle = 72;
	}
}

public class TransmuterFocusEffect:AppliedEffect
{
	public TransmuterFocusEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_Focus");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_Focus");
		
		spriteNum = 47213;
		borderStyle = 72;
	}
}

/// <summary>
/// SpiritSword resumes at 47215, after both earlier Transmuter values.
/// </summary>
public class TransmuterSpiritSwordEffect:AppliedEffect
{
	public TransmuterSpiritSwordEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_SpiritSword");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_SpiritSword");
		
		spriteNum = 47215;
		borderStyle = 72;
	}
}

/// <summary>
/// The one Vampire type with a five-digit value starting 52, 52229; the other three use 47228 to
/// 47230.
/// </summary>
public class VampireConvertEffect:AppliedEffect
{
	public VampireConvertEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Convert");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Convert");
		
		spriteNum = 52229;
		borderStyle = 72;
	}
}

public class VampireDamnedEffect:AppliedEffect
{
	public VampireDamnedEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Damned");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Damned");
		
		spriteNum = 47228;
		borderStyle = 72;
	}
}

public class VampireThirstEffect:AppliedEffect
{
	public VampireThirstEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Thirst");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Thirst");
		
		spriteNum = 47229;
		borderStyle = 72;
	}
}

public class VampireUndeadEffect:AppliedEffect
{
	public VampireUndeadEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Undead");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Undead");
		
		spriteNum = 47230;
		borderStyle = 72;
	}
}

/// <summary>
/// Courageous takes 47216, but Defiant and Determined swap order: Defiant uses 47218 and Determined
/// 47217.
/// </summary>
public class WarlordCourageousEffect:AppliedEffect
{
	public WarlordCourageousEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Courageous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Courageous");
		
		spriteNum = 47216;
		borderStyle = 72;
	}
}

public class WarlordDefiantEffect:AppliedEffect
{
	public WarlordDefiantEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Defiant");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Defiant");
		
		spriteNum = 47218;
		borderStyle = 72;
	}
}

public class WarlordDeterminedEffect:AppliedEffect
{
	public WarlordDeterminedEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Determined");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Determined");
		
		spriteNum = 47217;
		borderStyle = 72;
	}
}

/// <summary>
/// The Wizard types close the group with consecutive values 47219 to 47221.
/// </summary>
public class WizardMagicAffinityEffect:AppliedEffect
{
	public WizardMagicAffinityEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicAffinity");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicAffinity");
		
		spriteNum = 47219;
		borderStyle = 72;
	}
}

public class WizardMagicAttunementEffect:AppliedEffect
{
	public WizardMagicAttunementEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicAttunement");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicAttunement");
		
		spriteNum = 47220;
		borderStyle = 72;
	}
}

public class WizardMagicSenseEffect:AppliedEffect
{
	public WizardMagicSenseEffect(EffectManager _effectManager):base(_effectManager)
	{
		showCodex = false;
		
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicSense");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicSense");
		
		spriteNum = 47221;
		borderStyle = 72;
	}
}
