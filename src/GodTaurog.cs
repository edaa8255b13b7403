/*
 * Defines one god for the worship system. Its constructor fills in localized name, description and
 * punishment texts, its handler type, display sprites and glow color. It also builds five boons
 * plus the worship boon, each with a cost, an event type and a set of effects. InvokePunishment
 * sets its message, runs the shared punishment from GodBase, cuts the player's bonus damage
 * percentage and gives every enemy on every grid level a magic-resist effect.
 */
using UnityEngine;

public class GodTaurog : GodBase
{
	/// <summary>
	/// Amount subtracted from the player's BonusDamagePercentage per punishment. Because it is
	/// public, other code may change it before a punishment, and InvokePunishment sets it back to
	/// 40 afterwards.
	/// </summary>
	public int punishPercent;

	public GodTaurog()
		: base(TextManager.getTextManager().GetText("GodName_Taurog"), TextManager.getTextManager().GetText("GodDesc_Taurog"), typeof(TaurogHandler))
	{
		spriteNumber = 16396;
		portraitNum = 18438;
		altarPanelBackgroundSpriteNumber = 69638;
		// Glow color as RGBA components in the 0 to 1 range.
		glowColor = new Color(0.9255f, 0.49f, 0.00784f, 1f);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Taurog");
		punishPercent = 40;
		// The four equipment boons share one pattern: their effect managers list a -1 max MP
		// change, a +5 attack bonus and the named inventory item. They are not repeatable, and
		// they cost 20 for the blade and 25 for the others.
		BoonInfo bladeBoon = new BoonInfo();
		bladeBoon.spriteNumber = 75807;
		bladeBoon.cost = 20;
		bladeBoon.boonEventType = typeof(BoonTaurogBladeEvent);
		bladeBoon.displayEffects = new BoonEffectManager();
		bladeBoon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(bladeBoon.displayEffects, -1));
		bladeBoon.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(bladeBoon.displayEffects, 5));
		bladeBoon.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(bladeBoon.displayEffects, "InvItemName_TaurogBlade", 52316));
		bladeBoon.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Name");
		bladeBoon.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Description");
		bladeBoon.used = false;
		bladeBoon.repeatable = false;
		boons.Add(bladeBoon);
		BoonInfo shieldBoon = new BoonInfo();
		shieldBoon.spriteNumber = 75808;
		shieldBoon.cost = 25;
		shieldBoon.boonEventType = typeof(BoonTaurogShieldEvent);
		shieldBoon.displayEffects = new BoonEffectManager();
		shieldBoon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(shieldBoon.displayEffects, -1));
		shieldBoon.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(shieldBoon.displayEffects, 5));
		shieldBoon.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(shieldBoon.displayEffects, "InvItemName_TaurogShield", 52314));
		shieldBoon.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Name");
		shieldBoon.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Description");
		shieldBoon.used = false;
		shieldBoon.repeatable = false;
		boons.Add(shieldBoon);
		BoonInfo helmetBoon = new BoonInfo();
		helmetBoon.spriteNumber = 75809;
		helmetBoon.cost = 25;
		helmetBoon.boonEventType = typeof(BoonTaurogHelmetEvent);
		helmetBoon.displayEffects = new BoonEffectManager();
		helmetBoon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(helmetBoon.displayEffects, -1));
		helmetBoon.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(helmetBoon.displayEffects, 5));
		helmetBoon.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(helmetBoon.displayEffects, "InvItemName_TaurogHelmet", 52313));
		helmetBoon.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Name");
		helmetBoon.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Description");
		helmetBoon.used = false;
		helmetBoon.repeatable = false;
		boons.Add(helmetBoon);
		BoonInfo armourBoon = new BoonInfo();
		armourBoon.spriteNumber = 75810;
		armourBoon.cost = 25;
		armourBoon.boonEventType = typeof(BoonTaurogArmourEvent);
		armourBoon.displayEffects = new BoonEffectManager();
		armourBoon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(armourBoon.displayEffects, -1));
		armourBoon.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(armourBoon.displayEffects, 5));
		armourBoon.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(armourBoon.displayEffects, "InvItemName_TaurogArmour", 52315));
		armourBoon.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Name");
		armourBoon.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Description");
		armourBoon.used = false;
		armourBoon.repeatable = false;
		boons.Add(armourBoon);
		// The last boon is repeatable and its cost rises by costIncrease 10. Its effect list holds
		// only DeathProtectionEffect, added by type with no arguments.
		BoonInfo unstoppableBoon = new BoonInfo();
		unstoppableBoon.spriteNumber = 75811;
		unstoppableBoon.cost = 20;
		unstoppableBoon.boonEventType = typeof(BoonFuryEvent);
		unstoppableBoon.displayEffects = new BoonEffectManager();
		unstoppableBoon.displayEffects.AddEffect(typeof(DeathProtectionEffect));
		unstoppableBoon.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Name");
		unstoppableBoon.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Description");
		unstoppableBoon.used = false;
		unstoppableBoon.repeatable = true;
		unstoppableBoon.costIncrease = 10;
		boons.Add(unstoppableBoon);
		// worshipBoon comes from GodBase and is reconfigured here with no event type and zero
		// cost.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52237));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Taurog");
		worshipBoon.used = false;
		worshipBoon.repeatable = false;
	}

	public override void InvokePunishment()
	{
		// The message is set before the base call so it is in place when the shared punishment
		// runs.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Taurog");
		base.InvokePunishment();
		// Repeated punishments stack because each call subtracts again; two calls at 40 lower the
		// bonus by 80.
		GameManager.player.BonusDamagePercentage -= punishPercent;
		// Walks every cell of every grid level in the stack and skips cells whose GetEnemy result
		// is null.
		foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
		{
			int x = 0;
			while (x < gridLevel.xBlocks)
			{
				int y = 0;
				while (y < gridLevel.yBlocks)
				{
					EnemyBase enemy = gridLevel.GetEnemy(x, y);
					if (enemy != null)
					{
						// Each enemy found is passed a new MagicResistEffect on every punishment,
						// with no check for an existing one.
						enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 10f, 100));
					}
					y++;
				}
				x++;
			}
		}
		// Restores the default, so any change made to punishPercent applies to one punishment
		// only.
		punishPercent = 40;
	}
}
