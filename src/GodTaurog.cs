using UnityEngine;

public class GodTaurog : GodBase
{
	/// <summary>
	/// Percentage points taken from the player's BonusDamagePercentage when punished. It starts at
	/// 40 and is reset to 40 after each punishment.
	/// </summary>
	public int punishPercent;

	/// <summary>
	/// Sets up five boons and the worship boon. Only the last boon can be repeated, and its price
	/// rises by costIncrease (10) each time.
	/// </summary>
	public GodTaurog()
		: base(TextManager.getTextManager().GetText("GodName_Taurog"), TextManager.getTextManager().GetText("GodDesc_Taurog"), typeof(TaurogHandler))
	{
		spriteNumber = 16396;
		portraitNum = 18438;
		altarPanelBackgroundSpriteNumber = 69638;
		glowColor = new Color(0.9255f, 0.49f, 0.00784f, 1f);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Taurog");
		punishPercent = 40;
		BoonInfo boonInfo = new BoonInfo();
		boonInfo.spriteNumber = 75807;
		boonInfo.cost = 20;
		boonInfo.boonEventType = typeof(BoonTaurogBladeEvent);
		boonInfo.displayEffects = new BoonEffectManager();
		// Each gear boon shows the same trade: -1 max MP and +5 attack, plus a named item. Only
		// the cost and the item differ.
		boonInfo.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boonInfo.displayEffects, -1));
		boonInfo.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(boonInfo.displayEffects, 5));
		boonInfo.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(boonInfo.displayEffects, "InvItemName_TaurogBlade", 52316));
		boonInfo.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Name");
		boonInfo.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Description");
		boonInfo.used = false;
		boonInfo.repeatable = false;
		boons.Add(boonInfo);
		BoonInfo boonInfo2 = new BoonInfo();
		boonInfo2.spriteNumber = 75808;
		boonInfo2.cost = 25;
		boonInfo2.boonEventType = typeof(BoonTaurogShieldEvent);
		boonInfo2.displayEffects = new BoonEffectManager();
		boonInfo2.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boonInfo2.displayEffects, -1));
		boonInfo2.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(boonInfo2.displayEffects, 5));
		boonInfo2.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(boonInfo2.displayEffects, "InvItemName_TaurogShield", 52314));
		boonInfo2.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Name");
		boonInfo2.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Description");
		boonInfo2.used = false;
		boonInfo2.repeatable = false;
		boons.Add(boonInfo2);
		BoonInfo boonInfo3 = new BoonInfo();
		boonInfo3.spriteNumber = 75809;
		boonInfo3.cost = 25;
		boonInfo3.boonEventType = typeof(BoonTaurogHelmetEvent);
		boonInfo3.displayEffects = new BoonEffectManager();
		boonInfo3.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boonInfo3.displayEffects, -1));
		boonInfo3.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(boonInfo3.displayEffects, 5));
		boonInfo3.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(boonInfo3.displayEffects, "InvItemName_TaurogHelmet", 52313));
		boonInfo3.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Name");
		boonInfo3.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Description");
		boonInfo3.used = false;
		boonInfo3.repeatable = false;
		boons.Add(boonInfo3);
		BoonInfo boonInfo4 = new BoonInfo();
		boonInfo4.spriteNumber = 75810;
		boonInfo4.cost = 25;
		boonInfo4.boonEventType = typeof(BoonTaurogArmourEvent);
		boonInfo4.displayEffects = new BoonEffectManager();
		boonInfo4.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boonInfo4.displayEffects, -1));
		boonInfo4.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(boonInfo4.displayEffects, 5));
		boonInfo4.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(boonInfo4.displayEffects, "InvItemName_TaurogArmour", 52315));
		boonInfo4.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Name");
		boonInfo4.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Description");
		boonInfo4.used = false;
		boonInfo4.repeatable = false;
		boons.Add(boonInfo4);
		BoonInfo boonInfo5 = new BoonInfo();
		boonInfo5.spriteNumber = 75811;
		boonInfo5.cost = 20;
		boonInfo5.boonEventType = typeof(BoonFuryEvent);
		boonInfo5.displayEffects = new BoonEffectManager();
		boonInfo5.displayEffects.AddEffect(typeof(DeathProtectionEffect));
		boonInfo5.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Name");
		boonInfo5.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Description");
		boonInfo5.used = false;
		// The only repeatable Taurog boon. The first purchase costs 20, and each later one costs
		// 10 more than the last.
		boonInfo5.repeatable = true;
		boonInfo5.costIncrease = 10;
		boons.Add(boonInfo5);
		// The worship boon costs nothing and has no event type. Its effects are for display only.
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
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Taurog");
		base.InvokePunishment();
		// Lowers the player's bonus damage by punishPercent (40 as set here), so 60% becomes 20%.
		// It is subtracted, not scaled, and nothing in this method floors it at zero.
		GameManager.player.BonusDamagePercentage -= punishPercent;
		// Walks every level in the grid stack, not just the current one, so enemies on all loaded
		// floors get the magic resist.
		foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
		{
			int num = 0;
			while (num < gridLevel.xBlocks)
			{
				int num2 = 0;
				while (num2 < gridLevel.yBlocks)
				{
					EnemyBase enemy = gridLevel.GetEnemy(num, num2);
					if (enemy != null)
					{
						// AddEffectInstance is called without a CheckEffect guard, unlike the
						// Tikki Tooki punishment, so each punishment adds another
						// MagicResistEffect to an enemy.
						enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 10f, 100));
					}
					num2++;
				}
				num++;
			}
		}
		// Puts punishPercent back to 40 after use, so a value changed elsewhere applies to one
		// punishment only.
		punishPercent = 40;
	}
}
