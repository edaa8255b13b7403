/*
 * Replaces the registered BloodPickupHandler with a quest version that handles the blood, drinking
 * and boss events. On start it quietly removes level-1 enemies from the root grid, scatters thirty
 * blood pickups and names the player. Picking up blood while under SanguineEffect drinks it, and
 * drinking costs health. Hits and knockbacks on the TripleQuestBoss_Q301 boss scatter more blood
 * near it. A boss death adds a speech and sets the InfoCarrier flags.
 */
using UnityEngine;
using System;

public class TripleDungeonHandler_Q301 : BloodPickupHandler
{
	/// <summary>
	/// Makes the first-drink speech show only once.
	/// </summary>
	bool bloodFound;

	public TripleDungeonHandler_Q301()
	{
		//Add some more relevant events
		typeList.Add(typeof(TripleDungeonInitEvent_Q101));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));

		bloodFound = false;
	}

	public override void PreAdditionHook()
	{
		base.PreAdditionHook();
		// Unregisters the handler found for BloodPickupHandler, so blood events are handled here.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BloodPickupHandler)));
	}

	public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
	{
		GridLevel startDungeon = GameManager.gridManager.RootDungeon.MyGrid;

		//Strip all enemies from downlevels
		for (int i = 0; i < startDungeon.xBlocks; i++)
		{
			for (int j = 0; j < startDungeon.yBlocks; j++)
			{
				if (startDungeon.IsEnemy(i, j))
				{
					// Only level-1 enemies are queued for quiet removal; all others stay on the
					// grid.
					if (startDungeon.GetEnemy(i, j).Level == 1)
					{
						EventManager.AddEvent(new EnemyQuietRemoveEvent(startDungeon.GetEnemy(i, j)));
					}
				}
			}
		}

		//Add the blood
		for (int i = 0; i < 30; i++)
		{
			//Add the blood items somewhere on the grid
			EventManager.AddEvent(new BloodSpawnEvent(startDungeon, startDungeon.GetRandomClearGridPos(RandomType.BloodPlacement)));
		}

		GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest301");

		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest301"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
	}

	public virtual void ProcessGameEvent(BloodPickupEvent _event)
	{
		// With several pickups queued at once, say three, the first two pass through this method
		// doing nothing and only the last drinks and is removed. The drink also needs
		// SanguineEffect on the player.
		if (EventManager.GetUnprocessedEventsByType<BloodPickupEvent>().Count <= 1 && GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
		{
			//Only drink if this is the last in the list
			EventManager.AddEvent(new PlayerDrinkBloodpoolEvent(GameManager.player));
			EventManager.AddEvent(new AudioPickupEvent(0f));

			//Remove this item
			_event.item.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
		}
	}

	public override void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
	{
		if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
		{
			SanguineEffect tempEffect = (SanguineEffect)_event.player.Effects.GetEffectInstance(typeof(SanguineEffect));
			// For HealthMax 100 and bloodPercent 0.2 the share is 20; at Health 10 the cost is
			// capped at 9, so this cost leaves at least 1 health. At Health 1 the cost is 0.
			int proposedPrice = Mathf.Min((int)(_event.player.HealthMax * tempEffect.bloodPercent), _event.player.Health - 1);
			//Make the cost the minimum between the blood share of max health and current health minus one

			EventManager.AddEvent(new PlayerHealthEvent(_event.player, -proposedPrice));
		}

		// The speech fires on the first drink, whether or not SanguineEffect made it cost health.
		if (!bloodFound)
		{
			bloodFound = true;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest301_3"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
	}

	void BossReact(EnemyBase _boss)
	{
		//Drop some blood pickups on it
		if (_boss.ParentLevel.CountClearBlocks() > 5)
		{
			for (int i = 0; i < 5; i++)
			{
				EventManager.AddEvent(new BloodSpawnEvent(_boss.ParentLevel, _boss.ParentLevel.GetRandomClearGridPos(RandomType.BloodPlacement)));
			}
		}
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		// Only this exact boss type reacts; subclasses fail the type comparison.
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q301))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q301))
		{
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q301))
		{
			BossReact(_event.enemy);
		}
	}

	public override void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Runs the inherited death handling before the boss speech.
		base.ProcessGameEvent(_event);

		if (_event.enemy.IsBoss)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest301_2"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);

			// Each boss death sets ForceMale and clears ForceFemale.
			InfoCarrier.GetInfoCarrier().ForceFemale = false;
			InfoCarrier.GetInfoCarrier().ForceMale = true;
		}
	}

}
