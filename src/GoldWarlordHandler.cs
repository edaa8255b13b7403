/*
 * Each player level-up below 10 spawns two SilverWarlordGoats at the player's level on the main
 * grid. Each goat is carved out of a random wall cell, with a fail-cast animation when that grid
 * is current.
 */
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
		if (_event.player.Level < 10)
		{
			for (int i = 0; i < 2; i++)
			{
				int x = -1;
				int y = -1;
				int tries = 0;
				// Starts at -1, -1, outside the grid, so at least one pick happens. Picks repeat
				// until an in-bounds wall is found. After 100 tries, any cell that is not clear is
				// also accepted, and a non-wall cell gets no wall removal.
				while ((!mainGrid.IsWall(x, y) || !mainGrid.InBounds(x, y)) && (tries < 100 || mainGrid.IsClear(x, y)))
				{
					x = Recipe.Range(0, mainGrid.xBlocks, RandomType.BossPlacement);
					y = Recipe.Range(0, mainGrid.yBlocks, RandomType.BossPlacement);
					tries++;
				}
				if (mainGrid.IsWall(x, y))
				{
					EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(x, y)));
				}
				EventManager.AddEvent(new EnemySpawnEvent(typeof(SilverWarlordGoat), _event.player.Level, mainGrid, new GridPos(x, y), null));
				if (GameManager.gridManager.CurrentGrid == mainGrid)
				{
					EventManager.AddEvent(new AnimCastFailEvent(new GridPos(x, y), 0f));
				}
			}
		}
	}
}
