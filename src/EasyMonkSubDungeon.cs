/*
 * Builds a fixed colosseum set-piece level without calling base.Build, partially reveals every
 * grid block, and places an EasyMonkBoss at cell (7, 5) before the base pickup pass.
 */
using UnityEngine;

public class EasyMonkSubDungeon : DungeonBuilderBase
{
	public EasyMonkSubDungeon()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new TaurogColosseumSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
		// Reads myGrid's block counts, so it runs after BuildLevel; a 3 by 2 block grid queues 6
		// reveal events.
		for (int i = 0; i < this.myGrid.xBlocks; i++)
		{
			for (int j = 0; j < this.myGrid.yBlocks; j++)
			{
				EventManager.AddEvent(new PartiallyRevealEvent(this.myGrid, i, j));
			}
		}
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyMonkBoss), 10, this.myGrid, new GridPos(7, 5), null));
		base.FinalisePickups();
	}
}
