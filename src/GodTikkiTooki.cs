using System.Collections.Generic;
using UnityEngine;

public class GodTikkiTooki : GodBase
{
	public List<EnemyBase> enemyDealtDamage;

	public List<EnemyBase> enemyPoisoned;

	/// <summary>
	/// Both enemy lists start empty. Other code fills them, so they must exist before any handler
	/// runs.
	/// </summary>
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
		BoonInfo boonInfo = new BoonInfo();
		boonInfo.spriteNumber = 75791;
		boonInfo.cost = 0;
		boonInfo.boonEventType = typeof(BoonTributeEvent);
		boonInfo.displayEffects = new BoonEffectManager();
		// The tribute shows -15 gold and +10 piety at zero cost. It can be repeated, so gold is
		// traded for piety.
		boonInfo.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(boonInfo.displayEffects, -15));
		boonInfo.displayEffects.AddEffectInstance(typeof(PietyBoonEffect), new PietyBoonEffect(boonInfo.displayEffects, 10));
		boonInfo.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Name");
		boonInfo.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Description");
		boonInfo.used = false;
		boonInfo.repeatable = true;
		boons.Add(boonInfo);
		BoonInfo boonInfo2 = new BoonInfo();
		boonInfo2.spriteNumber = 75792;
		boonInfo2.cost = 25;
		boonInfo2.boonEventType = typeof(BoonLearningEvent);
		boonInfo2.displayEffects = new BoonEffectManager();
		boonInfo2.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(boonInfo2.displayEffects, 10));
		boonInfo2.displayEffects.AddEffect(typeof(LearningEffect));
		boonInfo2.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Name");
		boonInfo2.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Description");
		boonInfo2.used = false;
		boonInfo2.repeatable = true;
		// Repeatable learning. The cost goes 25, 50, 75 as costIncrease is added each time.
		boonInfo2.costIncrease = 25;
		boons.Add(boonInfo2);
		BoonInfo boonInfo3 = new BoonInfo();
		boonInfo3.spriteNumber = 75793;
		boonInfo3.cost = 25;
		boonInfo3.boonEventType = typeof(BoonDodgingEvent);
		boonInfo3.displayEffects = new BoonEffectManager();
		boonInfo3.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(boonInfo3.displayEffects, 10));
		boonInfo3.displayEffects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(boonInfo3.displayEffects, 10));
		boonInfo3.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Name");
		boonInfo3.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Description");
		boonInfo3.used = false;
		boonInfo3.repeatable = false;
		boons.Add(boonInfo3);
		BoonInfo boonInfo4 = new BoonInfo();
		boonInfo4.spriteNumber = 75794;
		boonInfo4.cost = 15;
		boonInfo4.boonEventType = typeof(BoonPoisonEvent);
		boonInfo4.displayEffects = new BoonEffectManager();
		boonInfo4.displayEffects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(boonInfo4.displayEffects, 1));
		boonInfo4.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Name");
		boonInfo4.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Description");
		boonInfo4.used = false;
		boonInfo4.repeatable = true;
		// Repeatable poison boon. It shows one poison stack per strike, and the cost starts at 15
		// and rises by 10.
		boonInfo4.costIncrease = 10;
		boons.Add(boonInfo4);
		BoonInfo boonInfo5 = new BoonInfo();
		boonInfo5.spriteNumber = 75795;
		boonInfo5.cost = 35;
		boonInfo5.boonEventType = typeof(BoonReflexEvent);
		boonInfo5.displayEffects = new BoonEffectManager();
		boonInfo5.displayEffects.AddEffect(typeof(LoseHealthPotionBoonEffect));
		boonInfo5.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(boonInfo5.displayEffects, "InvItemName_ReflexPlusDodge", 52310));
		boonInfo5.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Name");
		boonInfo5.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Description");
		boonInfo5.used = false;
		boonInfo5.repeatable = true;
		boons.Add(boonInfo5);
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
		punishMessage = TextManager.getTextManager().GetText("GodPunish_TikkiTooki");
		base.InvokePunishment();
		// Gives every enemy on every level in the stack first strike and weaken strike.
		// CheckEffect stops an enemy that already has one from getting a second.
		foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
		{
			int num = 0;
			while (num < gridLevel.xBlocks)
			{
				int num2 = 0;
				while (num2 < gridLevel.yBlocks)
				{
					EnemyBase enemy = gridLevel.GetEnemy(num, num2);
					// The null test is repeated in both conditions because empty cells return null
					// from GetEnemy.
					if (enemy != null && !enemy.Effects.CheckEffect(typeof(FirstStrikeEffect)))
					{
						enemy.Effects.AddEffect(typeof(FirstStrikeEffect));
					}
					if (enemy != null && !enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
					{
						enemy.Effects.AddEffect(typeof(WeakenStrikeEffect));
					}
					num2++;
				}
				num++;
			}
		}
		// Taking away Tikki Tooki's gifts means removing both poison effects, each only if
		// present.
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
			// Builds a matching DodgeEffect from the current dodgePercentage so
			// RemoveEffectInstance can find and take out the player's dodge.
			DodgeEffect dodgeEffect = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
			GameManager.player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, dodgeEffect.dodgePercentage));
		}
	}
}
