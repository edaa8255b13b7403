/*
 * Replaces the registered ShiftingDungeonHandler with a quest version for two bosses. On start it
 * quietly removes level-1 enemies from the root grid, gives every enemy there that lacks it a
 * DeathGazeStrikeEffect and names the player. Each time either boss blinks, its strike and defence
 * effects are cleared and a new random set is rolled. When both bosses have died, a speech shows
 * and the InfoCarrier gender flags are set.
 */
using UnityEngine;
using System;

public class TripleDungeonHandler_Q302 : ShiftingDungeonHandler
{
	/// <summary>
	/// Bosses left alive; starts at 2 and counts down on boss deaths.
	/// </summary>
	int bossCount;

	//Use the ShiftingDungeonHandler
	public TripleDungeonHandler_Q302()
	{
		//Just add this event
		typeList.Add(typeof(TripleDungeonInitEvent_Q101));
		bossCount = 2;
	}

	public override void PreAdditionHook()
	{
		base.PreAdditionHook();
		// Unregisters the handler found for ShiftingDungeonHandler, so its events come here
		// instead.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(ShiftingDungeonHandler)));
	}

	public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
	{
		//Get the start dungeon
		GridLevel startDungeon = GameManager.gridManager.RootDungeon.MyGrid;

		//Remove any other enemies on the level
		for (int i = 0; i < startDungeon.xBlocks; i++)
		{
			for (int j = 0; j < startDungeon.yBlocks; j++)
			{
				if (startDungeon.IsEnemy(i, j))
				{
					if (startDungeon.GetEnemy(i, j).Level == 1)
					{
						EventManager.AddEvent(new EnemyQuietRemoveEvent(startDungeon.GetEnemy(i, j)));
					}
					// Runs for every enemy found, including level-1 ones already queued for
					// removal.
					if (!startDungeon.GetEnemy(i, j).Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
					{
						startDungeon.GetEnemy(i, j).Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(startDungeon.GetEnemy(i, j).Effects, 1f));
					}
				}
			}
		}

		GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest302");

		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest302"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
	}

	public override void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		//Blink into another random effect
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q302_1) || _event.enemy.GetType() == typeof(TripleQuestBoss_Q302_2))
		{
			//Clear the enemy
			if (_event.enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(DeathGazeStrikeEffect));
			}
			if (_event.enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
			}
			if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(MagicRetaliationEffect));
			}
			if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
			}
			if (_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(BloodlessEffect));
			}
			if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
			}
			if (_event.enemy.Effects.CheckEffect(typeof(MagicDamageEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(MagicDamageEffect));
			}

			// Cases 0 to 4 each add one effect set; case 3 adds both UndeadEffect and
			// BloodlessEffect.
			int randomNumEffect = Recipe.Range(0, 5, RandomType.EnemyEffectChoice);
			switch (randomNumEffect)
			{
				case 0:
					_event.enemy.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(_event.enemy.Effects, 1f));
					break;
				case 1:
					_event.enemy.Effects.AddEffect(typeof(PoisonStrikeEffect));
					break;
				case 2:
					_event.enemy.Effects.AddEffect(typeof(MagicRetaliationEffect));
					break;
				case 3:
					_event.enemy.Effects.AddEffect(typeof(UndeadEffect));
					_event.enemy.Effects.AddEffect(typeof(BloodlessEffect));
					break;
				case 4:
					_event.enemy.Effects.AddEffect(typeof(CurseStrikeEffect));
					break;
			}

			// A second, independent roll adds MagicDamageEffect only when it gives 0.
			randomNumEffect = Recipe.Range(0, 2, RandomType.EnemyEffectChoice);
			switch (randomNumEffect)
			{
				case 0:
					_event.enemy.Effects.AddEffect(typeof(MagicDamageEffect));
					break;
			}
		}
	}

	public override void ProcessGameEvent(EnemyDeathEvent _event)
	{
		base.ProcessGameEvent(_event);

		if (_event.enemy.IsBoss)
		{
			bossCount--;
			// The speech and flag change happen only when the second boss dies; later boss deaths
			// take the count below zero.
			if (bossCount == 0)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest302_2"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);

				InfoCarrier.GetInfoCarrier().ForceFemale = true;
				InfoCarrier.GetInfoCarrier().ForceMale = false;
			}
		}
	}
}
