/*
 * Sets up an island dungeon whose constructor sets only the enemy bounds and a fixed boss. Build
 * replaces the enemy list, with Naga entered twice, builds an island level and registers a
 * handler. FinalisePickups adds a signpost and nine IslandGorgon spawns before the base
 * finalisation.
 */
using UnityEngine;

public class IslandMadnessDungeon : DungeonBuilderBase
{
	public IslandMadnessDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.5f;
		
		//Bosses
		bossTypeList.Add(typeof(IslandGorgonBoss));
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Imp));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(GooBlob));

		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2f, 5f, true, true, 1 ,false), new DungeonTileset(), _isRoot);
		
		EventManager.AddHandler(new IslandMadnessHandler());
	}
    /// <summary>
    /// Queues a signpost at (1,3) with the sign text, then nine IslandGorgon spawns whose second
    /// argument runs from 1 to 9, all given the position (-1,-1). Only then does it run the base
    /// FinalisePickups.
    /// </summary>
    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
		string stem = "DungeonSign_IslandMadness";
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText(stem) }, new GridPos(1, 3));
		
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 1, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 2, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 3, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 4, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 5, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 6, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 7, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 8, myGrid, new GridPos(-1, -1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 9, myGrid, new GridPos(-1, -1), null));

        base.FinalisePickups();
    }
}
