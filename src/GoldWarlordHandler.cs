using System;
public class GoldWarlordHandler : GameEventHandler
{
	
	private GridLevel mainGrid;
	
	public GoldWarlordHandler(GridLevel _mainGrid) : base(10)
	{
		mainGrid = _mainGrid;
		typeList.Add(typeof(LevelUpEvent));
	}
	
	public virtual void  ProcessGameEvent(LevelUpEvent _event)
	{
		// Each level-up below 10 spawns two goats at the player's new level.
		if (_event.player.Level < 10)
		{
			for (int i = 0; i < 2; i++)
			{
				int num = -1;
				int num2 = -1;
				int num3 = 0;
				// Seeks an in-bounds wall tile for up to 100 tries, then keeps looking only while
				// the picked tile is clear; the start position -1,-1 forces at least one pick.
				while ((!mainGrid.IsWall(num, num2) || !mainGrid.InBounds(num, num2)) && (num3 < 100 || mainGrid.IsClear(num, num2)))
				{
					num = Recipe.Range(0, mainGrid.xBlocks, RandomType.BossPlacement);
					num2 = Recipe.Range(0, mainGrid.yBlocks, RandomType.BossPlacement);
					num3++;
				}
				// A wall is removed first so the goat can stand on the tile; if no wall was found,
				// the goat spawns on the last picked tile.
				if (mainGrid.IsWall(num, num2))
				{
					EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(num, num2)));
				}
				EventManager.AddEvent(new EnemySpawnEvent(typeof(SilverWarlordGoat), _event.player.Level, mainGrid, new GridPos(num, num2), null));
				if (GameManager.gridManager.CurrentGrid == mainGrid)
				{
					EventManager.AddEvent(new AnimCastFailEvent(new GridPos(num, num2), 0f));
				}
			}
		}
	}
}
