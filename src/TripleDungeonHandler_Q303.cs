/*
 * Replaces the registered DemonLibraryHandler with a quest version built around mirror bosses,
 * revealed bosses and a final boss chain. Mirror spawns are tracked, and a hit on any mirror
 * re-rolls the stats of every mirror. Each mirror death spawns ten enemies with fireball effects.
 * Revealing TripleQuestBoss_Q303 bosses plays lines in order of discovery. Main-dungeon boss
 * deaths are counted in the inherited killNum. Until the fifth, each death gives piety and death
 * protection to a random remaining boss, and the fifth opens the walls and reveals the centre of
 * the level.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TripleDungeonHandler_Q303 : DemonLibraryHandler
{
	/// <summary>
	/// Each distinct TripleQuestBoss_Q303 seen so far; the count picks which line is spoken.
	/// </summary>
	List<EnemyBase> revealList;
	/// <summary>
	/// Filled by the spawn handler and trimmed on mirror deaths; AdjustMirrors walks it.
	/// </summary>
	List<EnemyBase> mirrorBossList;
	bool bribeSpoken;

	//Use the DemonLibraryHandler

	public TripleDungeonHandler_Q303()
	{
		//Just add this event
		typeList.Add(typeof(TripleDungeonInitEvent_Q101));
		typeList.Add(typeof(TripleDungeonTransformEvent_Q101));
		typeList.Add(typeof(EnemyKnockBackEvent));
		typeList.Add(typeof(RevealEvent));

		revealList = new List<EnemyBase>();
		mirrorBossList = new List<EnemyBase>();
	}

	public override void PreAdditionHook()
	{
		base.PreAdditionHook();
		// Unregisters the handler found for DemonLibraryHandler, so this subclass takes its
		// events.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(DemonLibraryHandler)));
	}

	public virtual void ProcessGameEvent(TripleDungeonTransformEvent_Q101 _event)
	{
		GridLevel startGrid = _event.enemy.ParentLevel;
		List<ButtonBase> list = new List<ButtonBase>();
		string txt = string.Empty;

		////End of talk menu
		txt = TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_7");
		SpriteBase faceS = _event.enemy.GetPortrait(2, 2);
		// Centres the bubble on the enemy's cell, offset by the current grid's world position.
		Vector2 pos = new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel posting = SpeechBubblePanel.CreateNew(txt, faceS, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		// The bubble is also registered as a popup panel with the value 0.3f.
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(posting, 0.3f));
	}

	public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
	{
		GridLevel startDungeon = GameManager.gridManager.RootDungeon.MyGrid;

		//Remove any other enemies on the level
		for (int i = 0; i < startDungeon.xBlocks; i++)
		{
			for (int j = 0; j < startDungeon.yBlocks; j++)
			{
				if (startDungeon.IsEnemy(i, j))
				{
					// Only level-1 enemies are removed; bosses and other enemies remain.
					if (startDungeon.GetEnemy(i,j).Level == 1)
					{
						EventManager.AddEvent(new EnemyQuietRemoveEvent(startDungeon.GetEnemy(i, j)));
					}
				}
			}
		}

		GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest303");
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest303"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
	}

	public virtual void AdjustMirrors()
	{
		//After an attack, the mirrors all adjust their stats to the new random ranges
		foreach (EnemyBase enB in mirrorBossList)
		{
			// Every mirror gets a new random damage from the range 1 to 150, not one shared value.
			enB.Damage = Recipe.Range(1, 150, RandomType.BossStats);

			enB.Effects.RemoveEffect(typeof(MagicDamageEffect));
			// MagicDamageEffect is removed each time and re-added only when the roll exceeds 5.
			if (Recipe.Range(0,10, RandomType.BossEffectChoice) > 5f)
			{
				enB.Effects.AddEffect(typeof(MagicDamageEffect));
			}

			enB.Effects.RemoveEffect(typeof(PhysicalResistEffect));
			enB.Effects.RemoveEffect(typeof(MagicResistEffect));
			// Old resist effects are removed before new ones are added, each with a floored random
			// value from the range 1 to 80.
			enB.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(enB.Effects, Mathf.Floor(Recipe.Range(1f, 80f, RandomType.BossStats)), 100));
			enB.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enB.Effects, Mathf.Floor(Recipe.Range(1f, 80f, RandomType.BossStats)), 100));

			EventManager.AddEvent(new AnimCastFailEvent(new GridPos(enB.GridPosX, enB.GridPosY),0.01f));
		}

		// One sound is queued per adjustment, after the animations for all mirrors.
		EventManager.AddEvent(new AudioConvertItemEvent(0.01f));
	}

	public override void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		// A hit on any one mirror re-rolls all mirrors in mirrorBossList.
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
		{
			AdjustMirrors();
		}
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
		{
			// Each hit on this boss adds both resist effects again with the values 5 and 90.
			_event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 5, 90));
			_event.enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 5, 90));
		}
	}

	public override void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
		{
			AdjustMirrors();
		}
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
		{
			_event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 5, 90));
			_event.enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 5, 90));
		}
	}

	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
		{
			AdjustMirrors();
		}
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
		{
			_event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 5, 90));
			_event.enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 5, 90));
		}
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		//Boss is supposed to react to being seen.
		if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
		{
			EnemyBase enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);

			if (enemy.GetType() == typeof(TripleQuestBoss_Q303))
			{
				// Only the first reveal of each boss instance speaks; repeat reveals do nothing.
				if (!revealList.Contains(enemy))
				{
					revealList.Add(enemy);
					string txt = "EnemyBossSpeech_TripleQuest303";
					// The first through fifth distinct reveals use keys with no suffix, _2, _3, _4
					// and _5; a sixth or later falls back to the unsuffixed key.
					if (revealList.Count == 2)
					{
						txt = "EnemyBossSpeech_TripleQuest303_2";
					}
					if (revealList.Count == 3)
					{
						txt = "EnemyBossSpeech_TripleQuest303_3";
					}
					if (revealList.Count == 4)
					{
						txt = "EnemyBossSpeech_TripleQuest303_4";
					}
					if (revealList.Count == 5)
					{
						txt = "EnemyBossSpeech_TripleQuest303_5";
					}

					SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText(txt), enemy.GetPortrait(2,2), ImageAlign.left, new Vector2(_event.xGridPos + 0.5f + _event.grid.transform.position.x, _event.yGridPos + 0.5f + _event.grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
				}
			}
		}
	}

	/// <summary>
	/// Does not call the base spawn handling; it looks the new enemy up at its spawn cell, so it
	/// expects that cell to already hold it.
	/// </summary>
	public override void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(TripleQuestBoss_Q303mirror))
		{
			mirrorBossList.Add(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
		}
		if (_event.enemyType == typeof(TripleQuestBoss_Q303))
		{
			bossList.Add(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
		}
		if (_event.enemyType == typeof(TripleQuestBoss_Q303_2))
		{
			// A TripleQuestBoss_Q303_2 spawned in the main dungeon is quietly removed; one spawned
			// elsewhere sets the inherited bossGrid.
			if (_event.parentLevel.IsMainDungeon)
			{
				EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
			}
			else
			{
				bossGrid = _event.parentLevel;
			}
		}
	}

	public override void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303mirror))
		{
			mirrorBossList.Remove(_event.enemy);
			// The bribe line is spoken on the first mirror death only.
			if (!bribeSpoken)
			{
				bribeSpoken = true;
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_8"), _event.enemy.GetPortrait(2, 2), ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + _event.enemy.ParentLevel.transform.position.x, _event.enemy.GridPosY + 0.5f + _event.enemy.ParentLevel.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}

			for (int i = 0; i < 10; i++)
			{
				// Ten enemies are spawned at random clear cells of the current grid, each with two
				// fireball animations.
				GridPos treasurePos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
				EventManager.AddEvent(new EnemySpawnEvent(typeof(HeroEnemyTriple), 1, GameManager.gridManager.CurrentGrid, treasurePos, null));

				// Delays step by 0.2 per enemy, so i = 4 gives fireballs at 1.0 and 2.0.
				EventManager.AddEvent(new AnimFireballEvent(treasurePos, 0.2f + (i / 5f)));
				EventManager.AddEvent(new AnimFireballEvent(treasurePos, 1.2f + (i / 5f)));
			}
		}
		if (_event.enemy.GetType() == typeof(TripleQuestBoss_Q303_2))
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(WitchTriple), 11, _event.enemy.ParentLevel, new GridPos(), null));
			EventManager.AddEvent(new MusicIntroLoopThemeEvent("KingdomCompleteIntro", "KingdomCompleteLoop", 5f));
		}

		// Only bosses on the main dungeon count toward killNum; the base death handling is not
		// called.
		if (_event.enemy.ParentLevel.IsMainDungeon && _event.enemy.IsBoss)
		{
			//If this is not the last boss in
			killNum++;
			// For kills one to four, the dead boss leaves bossList and a random remaining boss
			// gains DeathProtectionEffect. After the first kill of five, for example, one of the
			// four left is protected.
			if (killNum < 5)
			{
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 100));

				//Get out of the boss list
				bossList.Remove(_event.enemy);
				EnemyBase nextBoss = bossList[Recipe.Range(0, bossList.Count, RandomType.BossEffectChoice)];
				nextBoss.Effects.AddEffect(typeof(DeathProtectionEffect));
				EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(nextBoss.GridPosX, nextBoss.GridPosY), 0.1f));
			}

			//If this is the last boss
			if (killNum == 5)
			{
				EventManager.AddEvent(new MusicIntroLoopThemeEvent("TutorialIntro", "TutorialLoop", 0f));
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_6_2"), null, ImageAlign.left, new Vector2(10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 10.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest303_6"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
				for (int i = 0; i < _event.enemy.ParentLevel.xBlocks; i++)
				{
					for (int j = 0; j < _event.enemy.ParentLevel.yBlocks; j++)
					{
						//Make every block destructible
						if ((_event.enemy.ParentLevel.GetGridFlags(new GridPos(i, j)) & GridFlags.Destroyable) > 0)
						{
							_event.enemy.ParentLevel.SetGridFlags(new GridPos(i, j), GridFlags.Destructible);

							// When a BinlorHandler is registered, the wall removal that gives no
							// piety is used instead.
							if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
							{
								EventManager.AddEvent(new WallRemoveNoPietyEvent(_event.enemy.ParentLevel, new GridPos(i, j)));
							}
							else
							{
								EventManager.AddEvent(new WallRemoveEvent(_event.enemy.ParentLevel, new GridPos(i, j)));
							}
						}
					}
				}

				// Cell (10,10) is revealed only if its RevealLevel is below 2.
				if (_event.enemy.ParentLevel.terrain[10, 10].RevealLevel < 2)
				{
					EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, 10, 10));
				}
			}
		}
	}
}
