/*
 * Sets up a desert dungeon with a fixed dragon boss and five enemy types, which Build trims
 * without random extras before building a central-pool level and registering its handler.
 */
using UnityEngine;

public class DesertDragonDungeon : DungeonBuilderBase
{
	public DesertDragonDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		enemyLowerBound = 0.55f;
		enemyUpperBound = 0.45f;
		enemyHealthToughness = 1.15f;
		enemyDamageToughness = 1.15f;
		
		//Bosses
		bossTypeList.Add(typeof(DesertDragonBoss));
		
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Hard;

		// Setting Songs
		introSongList.Clear();
		introSongList.Add("DesertIntro2");
		normalSongList.Clear();
		normalSongList.Add("DesertLoop2");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		// Clearing after base.Build makes this five-type list, not anything base.Build left, the
		// one that is trimmed and used.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(ThrallBandit));
		enemyTypeList.Add(typeof(Shade));
		
		TrimEnemiesSelectively();

		base.BuildLevel(_gridManager, new CentralPoolGenerator(20, 20, 20, 2, 4, true, 4), new DesertTileset(), _isRoot);
		
		EventManager.AddHandler(new DesertDragonDungeonHandler());
	}
}
