/*
 * Sets up a forest island dungeon with a child set piece. Build replaces the enemy list and resets
 * the boss list to two types, so the constructor's single boss entry is replaced rather than
 * duplicated. It then builds an island level with the forest tileset and registers a handler.
 */
using UnityEngine;

public class DragonIsleDungeon : DungeonBuilderBase
{
	public DragonIsleDungeon()
	{
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.4f;
		enemyHealthToughness = 1.4f;
		enemyDamageToughness = 1.4f;
		
		//Region pool
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
		// Child Dungeons
		childDungeons.Add(new DragonIsleSetPiece());
		
		// Bosses
		bossTypeList.Add(typeof(DragonSpawnBoss));
		
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Vicious;

		// Setting Songs
		introSongList.Clear();
		introSongList.Add("DragonIsleIntro_1");
		normalSongList.Clear();
		normalSongList.Add("DragonIsleLoop_1");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(ForestTroll));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Zombie));
		
		// Clearing first keeps repeated Build calls from stacking boss entries; the list ends with
		// exactly these two.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(DragonSpawnBoss));
		bossTypeList.Add(typeof(DragonIsleBoss)); 
		
		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 4f, 5f, false, false, 0, true), new ForestTileset(), _isRoot);
		
		EventManager.AddHandler(new DragonIsleHandler());
	}
}
