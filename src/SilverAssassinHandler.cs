/// <summary>
/// Blocks leaving the dungeon under survival scoring once a SilverAssassinBoss3 has died while
/// enemies remain. Every enemy death sets venomSpawned when that boss type is the one dying. It
/// also recomputes unstoppable as true only when no enemy is left on the current grid. A
/// DungeonExitEvent is checked against ScoreHandler's survival flag and these two fields, and when
/// all three conditions hold it is cancelled with a speech bubble at the player.
/// </summary>
public class SilverAssassinHandler : GameEventHandler
{
	
	private bool venomSpawned;
	
	private bool unstoppable;
	
	private GridLevel bossGrid;
	
	public SilverAssassinHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(DungeonExitEvent));
	}
	
	public virtual void  ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SilverAssassinBoss3))
		{
			venomSpawned = true;
		}
		// Reset to true on every death, then cleared by any cell still holding an enemy.
		unstoppable = true;
		for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
		{
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
			{
				if (GameManager.gridManager.CurrentGrid.IsEnemy(i, j))
				{
					unstoppable = false;
				}
			}
		}
	}
	
	public virtual void  ProcessGameEvent(DungeonExitEvent _event)
	{
		ScoreHandler scoreHandler = (ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler));
		if (scoreHandler.scoreData.survival && venomSpawned && !unstoppable)
		{
			_event.cancelled = true;
			string text = TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_02_1");
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, (SpriteBase)null, ImageAlign.left, new  UnityEngine.Vector2((float)GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel, 0.3f));
		}
	}
}
