/*
 * Defines another god. The constructor sets its localized texts, handler type, sprites and glow
 * color, five boons and the worship boon, and creates two empty enemy lists. InvokePunishment sets
 * its message and runs the shared GodBase punishment. It then gives every enemy on every grid
 * level first-strike and weaken-strike effects, and strips the player of poison-strike, stacking
 * poison-strike and dodge effects.
 */
using System.Collections.Generic;
using UnityEngine;

public class GodTikkiTooki : GodBase
{
	/// <summary>
	/// Both lists start empty each time the god is constructed.
	/// </summary>
	public List<EnemyBase> enemyDealtDamage;

	public List<EnemyBase> enemyPoisoned;

	public GodTikkiTooki()
		: base(TextManager.getTextManager().GetText("GodName_TikkiTooki"), TextManager.getTextManager().GetText("GodDesc_TikkiTooki"), typeof(TikkiTookiHandler))
	{
		enemyDealtDamage = new List<EnemyBase>();
		enemyPoisoned = new List<EnemyBase>();
		spriteNumber = 16390;
		portraitNum = 18435;
		altarPanelBackgroundSpriteNumber = 69635;
		glowColor = new Color(0.9255f, 0.8745f, 0.00784f, 1f);
		punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_TikkiTooki");
		// Tribute costs nothing and is repeatable; its effect list holds a gold effect of -15 and
		// a piety effect of 10.
		BoonInfo tributeBoon = new BoonInfo();
		tributeBoon.spriteNumber = 75791;
		tributeBoon.cost = 0;
		tributeBoon.boonEventType = typeof(BoonTributeEvent);
		tributeBoon.displayEffects = new BoonEffectManager();
		tributeBoon.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(tributeBoon.displayEffects, -15));
		tributeBoon.displayEffects.AddEffectInstance(typeof(PietyBoonEffect), new PietyBoonEffect(tributeBoon.displayEffects, 10));
		tributeBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Name");
		tributeBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Description");
		tributeBoon.used = false;
		tributeBoon.repeatable = true;
		boons.Add(tributeBoon);
		// Learning, poison and reflex are repeatable. Learning's cost grows by 25 and poison's by
		// 10 through costIncrease, while reflex sets no costIncrease here.
		BoonInfo learningBoon = new BoonInfo();
		learningBoon.spriteNumber = 75792;
		learningBoon.cost = 25;
		learningBoon.boonEventType = typeof(BoonLearningEvent);
		learningBoon.displayEffects = new BoonEffectManager();
		learningBoon.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(learningBoon.displayEffects, 10));
		// LearningEffect is added by type alone with no arguments, whereas effects that carry an
		// amount are passed as built instances.
		learningBoon.displayEffects.AddEffect(typeof(LearningEffect));
		learningBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Name");
		learningBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Description");
		learningBoon.used = false;
		learningBoon.repeatable = true;
		learningBoon.costIncrease = 25;
		boons.Add(learningBoon);
		BoonInfo dodgingBoon = new BoonInfo();
		dodgingBoon.spriteNumber = 75793;
		dodgingBoon.cost = 25;
		dodgingBoon.boonEventType = typeof(BoonDodgingEvent);
		dodgingBoon.displayEffects = new BoonEffectManager();
		dodgingBoon.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(dodgingBoon.displayEffects, 10));
		// Dodging is not repeatable and lists a gold effect of 10 and a DodgeEffect of 10.
		dodgingBoon.displayEffects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(dodgingBoon.displayEffects, 10));
		dodgingBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Name");
		dodgingBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Description");
		dodgingBoon.used = false;
		dodgingBoon.repeatable = false;
		boons.Add(dodgingBoon);
		BoonInfo poisonBoon = new BoonInfo();
		poisonBoon.spriteNumber = 75794;
		poisonBoon.cost = 15;
		poisonBoon.boonEventType = typeof(BoonPoisonEvent);
		poisonBoon.displayEffects = new BoonEffectManager();
		poisonBoon.displayEffects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(poisonBoon.displayEffects, 1));
		poisonBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Name");
		poisonBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Description");
		poisonBoon.used = false;
		poisonBoon.repeatable = true;
		poisonBoon.costIncrease = 10;
		boons.Add(poisonBoon);
		BoonInfo reflexBoon = new BoonInfo();
		reflexBoon.spriteNumber = 75795;
		reflexBoon.cost = 35;
		reflexBoon.boonEventType = typeof(BoonReflexEvent);
		reflexBoon.displayEffects = new BoonEffectManager();
		// Reflex lists a LoseHealthPotionBoonEffect by type alongside the named inventory item.
		reflexBoon.displayEffects.AddEffect(typeof(LoseHealthPotionBoonEffect));
		reflexBoon.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(reflexBoon.displayEffects, "InvItemName_ReflexPlusDodge", 52310));
		reflexBoon.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Name");
		reflexBoon.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Description");
		reflexBoon.used = false;
		reflexBoon.repeatable = true;
		boons.Add(reflexBoon);
		// worshipBoon comes from GodBase; besides the GodWorshipBoonEffect it also carries
		// FirstStrikeGlyphBoonEffect.
		worshipBoon.cost = 0;
		worshipBoon.boonEventType = null;
		worshipBoon.displayEffects = new BoonEffectManager();
		worshipBoon.displayEffects.AddEffectInstance(typeof(GodWorshipBoonEffect), new GodWorshipBoonEffect(worshipBoon.displayEffects, 52238));
		worshipBoon.displayEffects.AddEffect(typeof(FirstStrikeGlyphBoonEffect));
		worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
		worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_TikkiTooki");
		worshipBoon.used = false;
	}

	public override void InvokePunishment()
	{
		// Set before the base call so the shared punishment has the message ready.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_TikkiTooki");
		base.InvokePunishment();
		foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
		{
			int x = 0;
			while (x < gridLevel.xBlocks)
			{
				int y = 0;
				while (y < gridLevel.yBlocks)
				{
					EnemyBase enemy = gridLevel.GetEnemy(x, y);
					// Each effect is added only when the enemy lacks it, so repeated punishments
					// do not stack them. Null GetEnemy results are skipped in both conditions.
					if (enemy != null && !enemy.Effects.CheckEffect(typeof(FirstStrikeEffect)))
					{
						enemy.Effects.AddEffect(typeof(FirstStrikeEffect));
					}
					if (enemy != null && !enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
					{
						enemy.Effects.AddEffect(typeof(WeakenStrikeEffect));
					}
					y++;
				}
				x++;
			}
		}
		// Each player effect is checked before removal, so a player without it is left unchanged.
		if (GameManager.player.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
		{
			GameManager.player.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
		}
		if (GameManager.player.Effects.CheckEffect(typeof(PoisonStackStrikeEffect)))
		{
			GameManager.player.Effects.RemoveEffect(typeof(PoisonStackStrikeEffect));
		}
		if (GameManager.player.Effects.CheckEffect(typeof(DodgeEffect)))
		{
			// The removal call is given a fresh DodgeEffect built from the current instance's
			// dodgePercentage rather than the instance itself, so its amount matches what the
			// player holds now.
			DodgeEffect dodgeEffect = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
			GameManager.player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, dodgeEffect.dodgePercentage));
		}
	}
}
