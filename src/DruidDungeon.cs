/*
 * Sets up a forest dungeon with a fixed druid boss. Build replaces the enemy list with five types,
 * trims it without random extras, builds a standard level and registers a handler.
 */
using UnityEngine;

public class DruidDungeon : DungeonBuilderBase
{
	public DruidDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		
		bossTypeList.Add(typeof(DruidBoss));
		
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Hard;

		// Setting Songs
		introSongList.Clear();
		introSongList.Add("JungleIntro");
		normalSongList.Clear();
		normalSongList.Add("JungleLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Bandit));
		enemyTypeList.Add(typeof(ForestTroll));
		enemyTypeList.Add(typeof(Imp));	

		// No random entries follow the trim, so the enemy pool is whatever the trim leaves of the
		// five listed types.
		TrimEnemiesSelectively();
		
		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new ForestTileset(), _isRoot);
		
		EventManager.AddHandler(new DruidDungeonHandler());
	}
}
