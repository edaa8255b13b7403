/*
 * Runs a boss encounter held on a separate grid that is reached by stairs from another level. A
 * GoldAssassinBoss spawn decides the flow. Spawned in the main dungeon, it is quietly removed;
 * spawned anywhere else, its grid is remembered in bossGrid. Taking stairs whose destination is
 * that grid is intercepted: the player stays on the stairs and gets a yes/no popup, and the yes
 * button raises AssassinGoldTravelEvent, which moves the player onto the boss grid. Each blink of
 * the boss spawns two helpers and flips it between undead and living.
 */
using System;
using System.Collections.Generic;
public class GoldAssassinHandler : GameEventHandler
{
	
	private bool venomSpawned;
	
	/// <summary>
	/// Holds the level where the boss spawned outside the main dungeon. Stairs destinations are
	/// compared against it, and travel targets it, so the boss spawn must be handled before any
	/// stairs or travel event.
	/// </summary>
	private GridLevel bossGrid;
	
	public GoldAssassinHandler() : base(5)
	{
		typeList.Add(typeof(EnemyBlinkEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(AssassinGoldTravelEvent));
	}
	
	/// <summary>
	/// Places a level-9 GoldAssassinThrall and a level-10 BerserkerEnemy carrying a WallCrunchItem,
	/// each on a random clear cell with an animation. Returns without spawning either when fewer
	/// than two clear blocks exist, because both placements need a free cell.
	/// </summary>
	private void  SpawnEnemies()
	{
		GridLevel gridLevel = GameManager.gridManager.CurrentGrid;
		if (gridLevel.CountClearBlocks() < 2)
		{
			return;
		}
		GridPos gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
		// The spawn is only queued, so the cell is flagged Occupied at once, before the second
		// random pick is made.
		gridLevel.terrain[gridPos.x, gridPos.y].Flags |= GridFlags.Occupied;
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldAssassinThrall), 9, gridLevel, gridPos, null));
		EventManager.AddEvent(new AnimMightLoadEvent(gridPos, 0.0f));
		gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos(RandomType.EnemyPlacement);
		gridLevel.terrain[gridPos.x, gridPos.y].Flags |= GridFlags.Occupied;
		EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy), 10, gridLevel, gridPos, new WallCrunchItem()));
		EventManager.AddEvent(new AnimMightLoadEvent(gridPos, 0.0f));
	}
	
	public virtual void  ProcessGameEvent(EnemyBlinkEvent _event)
	{
		if (_event.enemy.GetType() == typeof(GoldAssassinBoss))
		{
			SpawnEnemies();
			// Each blink toggles both effects together: if undead, both are removed, otherwise
			// both are added, so the boss alternates state on every blink.
			if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
				_event.enemy.Effects.RemoveEffect(typeof(BloodlessEffect));
			}
			else
			{
				_event.enemy.Effects.AddEffect(typeof(UndeadEffect));
				_event.enemy.Effects.AddEffect(typeof(BloodlessEffect));
			}
		}
	}
	
	public virtual void  ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoldAssassinBoss))
		{
			// A main-dungeon copy of the boss is queued for quiet removal; only a spawn on another
			// level sets bossGrid.
			if (_event.parentLevel.IsMainDungeon)
			{
				EnemyBase enemyBase = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemyBase));
			}
			else
			{
				bossGrid = _event.parentLevel;
			}
		}
	}
	
	public virtual void  ProcessGameEvent(DungeonStairsEvent _event)
	{
		if (bossGrid == _event.stairs.destination)
		{
			// The current grid goes back to the stairs' own level, and every pending MoveEvent is
			// retargeted to the stairs' cell, so the player stays there while the popup is open.
			GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
			List<GameEvent> unprocessedEventsByType = EventManager.GetUnprocessedEventsByType<MoveEvent>();
			foreach (GameEvent gameEvent in unprocessedEventsByType)
			{
                MoveEvent moveEvent = (MoveEvent)gameEvent;
				moveEvent.xGridPos = _event.stairs.gridX;
				moveEvent.yGridPos = _event.stairs.gridY;
			}
			List<ButtonBase> buttons = new List<ButtonBase>();
			PaperTextButton noButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_No"), 1);
			buttons.Add(noButton);
			PaperTextButton yesButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_Yes"), 2);
			// Only the yes button carries an action: on mouse release it raises
			// AssassinGoldTravelEvent with the stairs' destPos. The no button has no event
			// attached.
			yesButton.AddEvent(InputEventType.MouseRelease, typeof(AssassinGoldTravelEvent), new object[]
			{
				_event.stairs.destPos
			});
			buttons.Add(yesButton);
			SpriteBase icon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(4105, 1f, 1f);
			string text = TextManager.getTextManager().GetText("DungeonSign_GoldAssassin_Travel");
			 UnityEngine.Vector2 worldPosition = new  UnityEngine.Vector2(_event.stairs.gridX + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + GameManager.gridManager.CurrentGrid.transform.position.y);
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, icon, ImageAlign.left, worldPosition, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel, 0.3f));
		}
	}
	
	public virtual void  ProcessGameEvent(AssassinGoldTravelEvent _event)
	{
		// Switches to bossGrid and queues a move onto destPos.
		GameManager.gridManager.SetCurrentGrid(bossGrid);
		EventManager.AddEvent(new MoveEvent(_event.destPos.x, _event.destPos.y, false));
		DungeonStairsInteraction dungeonStairsInteraction = null;
		// If several stairs pickups share destPos, the last one in the list is the one killed and
		// removed.
		foreach (PickupBase item in GameManager.gridManager.CurrentGrid.GetPickupList(_event.destPos.x, _event.destPos.y))
		{
			if (item is DungeonStairsInteraction)
			{
				dungeonStairsInteraction = (DungeonStairsInteraction)item;
			}
		}
		if (dungeonStairsInteraction != null)
		{
			dungeonStairsInteraction.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.destPos.x, _event.destPos.y, dungeonStairsInteraction);
		}
		// The enemy at the fixed cell (9, 9) is cast to EnemyBoss, so that cell must hold a boss
		// on bossGrid. Its hasSpoken flag is reset and the cell is revealed.
		EnemyBoss enemyBoss = (EnemyBoss)GameManager.gridManager.CurrentGrid.GetEnemy(9, 9);
		enemyBoss.hasSpoken = false;
		EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 9, 9, false, false));
	}
}
