/*
 * Builds a labyrinth child level, queues a PartiallyRevealEvent for every grid block and, before
 * base pickup finalisation, queues a GoldAssassinBoss spawn at fixed block (9, 9).
 */
using UnityEngine;

public class GoldAssassinSubDungeon : DungeonBuilderBase
{
	public GoldAssassinSubDungeon () : base ()
	{
		enemyDamageToughness = 0.75f;
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel (_gridManager, new LabyrinthGenerator(true), new DungeonPainTileset(), _isRoot);

		// One event per block, so a 12 by 12 grid queues 144 reveal events.
		for(int bX = 0; bX < myGrid.xBlocks; bX++)
		{
			for(int bY = 0; bY < myGrid.yBlocks; bY++)
			{
				EventManager.AddEvent( new PartiallyRevealEvent(myGrid, bX, bY) );
			}
		}

	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent( new EnemySpawnEvent(typeof(GoldAssassinBoss), 10, myGrid, new GridPos(9, 9), null) );
		base.FinalisePickups();
	}
}
