/*
 * Runs a quest across a home grid and two linked sub-grids. The first stairs climb records all
 * three grids and removes the stairs inside each sub-grid. Talking to the boss offers a Yes
 * button, and Yes raises the transform event. That event swaps the home stairs for new stairs
 * leading into the second sub-grid, moves the player there and queues a stairs spawn. The spawn
 * handler then conceals the root grid and spawns seven bosses plus twenty illusions, and boss
 * deaths count down to a closing speech. The transform step reads grids stored by the stairs
 * handler, so the stairs event must come first.
 */
using UnityEngine;
using System.Collections.Generic;

public class TripleDungeonHandler_Q203 : GameEventHandler
{
	/// <summary>
	/// Set by the stairs spawn handler; once true, talking to the boss no longer offers the Yes/No
	/// choice.
	/// </summary>
	bool bossCreated;
	/// <summary>
	/// Bosses still alive; set to 7 when the bosses are spawned and decremented on each boss death.
	/// </summary>
	int bossCount;
	GridLevel firstSubGrid;
	GridLevel secondSubGrid;
	GridLevel gridHome;
	bool stairsClimbed;
	/// <summary>
	/// Raised only by the transform handler, so only the stairs spawn queued there triggers the
	/// boss wave.
	/// </summary>
	bool stairsTrigger;
	GridPos stairPos;

	public TripleDungeonHandler_Q203() : base(20)
	{
		// The handler's typeList lists the event types it takes, one per ProcessGameEvent overload
		// below.
		typeList.Add(typeof(TripleDungeonInitEvent_Q101));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(TripleDungeonTalkEvent_Q101));
		typeList.Add(typeof(TripleDungeonTransformEvent_Q101));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(DungeonStairsSpawnEvent));
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// Only the first climb is recorded; later climbs leave the stored grids and stair position
		// unchanged.
		if (!stairsClimbed)
		{
			stairsClimbed = true;
			firstSubGrid = _event.stairs.destination;
			stairPos = new GridPos(_event.stairs.gridX, _event.stairs.gridY);

			_event.stairs.ParentLevel.SetOccupied(stairPos);

			// Expects the first pickup at (1,3) in the first sub-grid to be stairs; their
			// destination is taken as the second sub-grid.
			DungeonStairsInteraction ds = (DungeonStairsInteraction)_event.stairs.destination.GetPickupList(1, 3)[0];
			secondSubGrid = ds.destination;
			gridHome = _event.stairs.ParentLevel;

			//Grab the stairs that are in the sub dungeons

			PickupBase tempBase = firstSubGrid.GetPickupList(1, 3)[0];
			// Removes and kills the same stairs whose destination was just read, so the read has
			// to happen first.
			firstSubGrid.RemovePickup(1, 3, tempBase);
			tempBase.Kill();

			// The stairs at (9,11) in the second sub-grid go too; the transform step later spawns
			// new stairs at that cell.
			tempBase = secondSubGrid.GetPickupList(9, 11)[0];
			secondSubGrid.RemovePickup(9, 11, tempBase);
			tempBase.Kill();
		}
	}

	public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
	{
		//Get the start dungeon
		GridLevel startDungeon = GameManager.gridManager.RootDungeon.MyGrid;

		GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest203");

		EventManager.AddEvent(new ExperienceEvent(GameManager.player,null, 0));
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest203"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
	}

	public virtual void ProcessGameEvent(TripleDungeonTalkEvent_Q101 _event)
	{
		GridLevel startGrid = GameManager.gridManager.CurrentGrid;
		// The boss is looked up at cell (1,1) of the current grid; the Yes button passes it on to
		// the transform event.
		EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(1, 1);

		if (!bossCreated)
		{
			PaperTextButton butP2 = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("Yes"), 0);
			butP2.AddEvent(InputEventType.MouseRelease, typeof(TripleDungeonTransformEvent_Q101), enemy);
			PaperTextButton butC2 = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("No"), 0);

			List<ButtonBase> list = new List<ButtonBase>();
			list.Add(butP2);
			list.Add(butC2);
			// The bubble is placed at the centre of the enemy's cell (+0.5) and shifted by the
			// grid's world position.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest203_2"), list, enemy.GetPortrait(2, 2), ImageAlign.left, new Vector2(enemy.GridPosX + 0.5f + startGrid.transform.position.x, enemy.GridPosY + 0.5f + startGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}

	public virtual void ProcessGameEvent(TripleDungeonTransformEvent_Q101 _event)
	{
		GridLevel startGrid = GameManager.gridManager.CurrentGrid;
		PickupBase dungPickup = null;

		//Remove stair
		DungeonStairsInteraction dungStair = (DungeonStairsInteraction)startGrid.RemovePickup(1, 4, startGrid.GetPickupList(1, 4)[0]);
		// If that cell holds several stairs pickups, the last one in the list is the one chosen.
		foreach (PickupBase ip in gridHome.GetPickupList(dungStair.destPos.x, dungStair.destPos.y))
		{
			if (ip.GetType() == typeof(DungeonStairsInteraction))
			{
				dungPickup = ip;
			}
		}
		gridHome.RemovePickup(dungStair.destPos.x, dungStair.destPos.y, dungPickup);
		dungPickup.Kill();

		GameManager.gridManager.SetCurrentGrid(secondSubGrid);
		// Moves the player by (+8, +7) from where they stand, for example from (1,4) to (9,11),
		// the cell of the spawned stairs.
		EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX + 8, GameManager.player.GridPosY + 7, false));
		// Armed before the spawn is queued, so the spawn handler reacts to this spawn.
		stairsTrigger = true;
		EventManager.AddEvent(new DungeonStairsSpawnEvent(gridHome, dungStair.destPos, secondSubGrid, new GridPos(9, 11)));

		EventManager.AddEvent(new MusicIntroLoopThemeEvent("DragonIsleIntro_2", "DragonIsleLoop_2", 0f));
	}

	public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
	{
		// Clearing the flag first means a later stairs spawn does not start a second boss wave.
		if (stairsTrigger)
		{
			stairsTrigger = false;
			EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(9, 8);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest203_3"), enemy.GetPortrait(2, 2), ImageAlign.left, new Vector2(enemy.GridPosX + 0.5f + enemy.ParentLevel.transform.position.x, enemy.GridPosY + 0.5f + enemy.ParentLevel.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			bossCreated = true;
			// Matches the seven boss spawns queued below.
			bossCount = 7;

			//Make the main dungeon a wafer fog, force visibility
			GridLevel startGrid = GameManager.gridManager.RootDungeon.MyGrid;
			// Every cell of the root grid, xBlocks by yBlocks, is partially concealed.
			for (int i = 0; i < startGrid.xBlocks; i++)
			{
				for (int j = 0; j < startGrid.yBlocks; j++)
				{
					startGrid.PartiallyConcealGrid(i, j);
				}
			}

			//Add the bosses
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GolemBoss), 10, startGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlobBoss), 10, startGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoblinBoss), 10, startGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(WarlockBoss), 10, startGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoatBoss), 10, startGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(WraithBoss), 10, startGrid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SerpentBoss), 10, startGrid, new GridPos(), null));

			//Add some Illusions to taunt the player with
			for (int i = 0; i < 20; i++)
			{
				// Twenty IllusionNaga spawns are queued at level 10 on the root grid.
				EventManager.AddEvent(new EnemySpawnEvent(typeof(IllusionNaga), 10, startGrid, new GridPos(), null));
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		//Remove one of the bosses, by performing a boss count
		if (_event.enemy.IsBoss)
		{
			bossCount--;
			// The speech shows only when the count reaches exactly zero; further boss deaths take
			// it below zero with no speech.
			if (bossCount == 0)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest203_4"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
			}
		}
	}
}
