/*
 * Scripts the banker boss quest. Level-10 bosses spawning in the main dungeon are swapped for a
 * banker boss, with the Halfling dungeon getting its own variant. Revealing the first level-10
 * enemy sets addedResist; for StimulateEconomyQuest02 it also shows a codex hint and makes the
 * boss pacifist until the bosses codex page is opened. The first melee or spell hit on a boss with
 * the matching resistance shows a single warning bubble.
 */
using UnityEngine;
using System.Xml.Serialization;

public class StimulateEconomyQuestHandler : VictoryQuestHandler
{
	private bool addedResist = false;
	private bool codexSeen = false;
	private EnemyBase bossTarget;
	/// <summary>
	/// Shared by both damage handlers, so only the first warning of either kind is ever shown.
	/// </summary>
	private bool damageWarning = false;
	
	public StimulateEconomyQuestHandler(VictoryQuestBase _parentQuest) : base(_parentQuest)
	{
		priority = 1;
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(TutorialCodexEvent));
		typeList.Add(typeof(UIShowMenuEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (_event.enemy.IsBoss && !this.damageWarning && _event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
		{
			this.damageWarning = true;
			// The bubble sits at the centre of the enemy's cell (+0.5) offset by the current
			// grid's world position.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_BankerPhysical"), null, ImageAlign.left, new Vector2((float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	
	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (_event.enemy.IsBoss && !this.damageWarning && _event.enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
		{
			this.damageWarning = true;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_BankerMagical"), null, ImageAlign.left, new Vector2((float)_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}

	/// <summary>
	/// Showing the bosses codex category counts as having checked the codex, which lifts the pacifist
	/// effect and shows the follow-up hint once.
	/// </summary>
	public virtual void ProcessGameEvent(UIShowMenuEvent _event)
	{
		if (this.bossTarget != null && !this.codexSeen)
		{
			if (_event.category == CodexCategoryEnum.bosses)
			{
				this.bossTarget.Effects.RemoveEffect(typeof(PacifistEffect));
				this.codexSeen = true;
				// Shown at the fixed grid point 10.5, 10.5 shifted by the grid's world position,
				// not next to the boss.
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonStarterHints_CodexCheck02"), null, ImageAlign.left, new Vector2(10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 10.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.none);
				EventManager.AddEvent(new GridRightClickEvent(new GridPos(-1, -1)));
			}
		}
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Replaces the boss type carried by the event, so later handling of this spawn uses the
		// banker type.
		if (_event.level == 10 && _event.enemyType.IsSubclassOf(typeof(EnemyBoss)) && _event.parentLevel.IsMainDungeon)
		{
			if (InfoCarrier.GetInfoCarrier().Dungeon == typeof(HalflingDungeon))
			{
				_event.enemyType = typeof(BankerBoss);
			}
			else
			{
				_event.enemyType = typeof(BankerBoss02);
			}
		}
	}
	
	public virtual void ProcessGameEvent(TutorialCodexEvent _event)
	{
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonStarterHints_CodexCheck"), null, ImageAlign.left, new Vector2((float)GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		if (!this.addedResist && _event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
		{
			EnemyBase enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
			// Any level-10 enemy sets addedResist, so this block runs at most once per handler,
			// even for quests other than Quest02.
			if (enemy.Level == 10)
			{
				if (this.parentQuest.GetType() == typeof(StimulateEconomyQuest02))
				{
					EventManager.AddEvent(new TutorialCodexEvent());
					this.bossTarget = enemy;
					if (!this.codexSeen)
					{
						// The pacifist effect is given the UIShowMenuEvent for the bosses
						// category, the same category whose menu handler above removes it.
						this.bossTarget.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.bossTarget.Effects, new UIShowMenuEvent(CodexCategoryEnum.bosses)));
					}
				}
				this.addedResist = true;
			}
		}
	}
}
