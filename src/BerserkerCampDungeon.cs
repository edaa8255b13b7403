/*
 * Sets enemy bounds and toughness, the region pool, a fixed boss, difficulty and music in the
 * constructor. Build runs the base Build first, then replaces and trims the enemy list and appends
 * one boss drawn from InfoCarrier's shared boss list. It then lays out a river level and registers
 * a handler that gets the built grid.
 */
using UnityEngine;

public class BerserkerCampDungeon : DungeonBuilderBase
{
	public BerserkerCampDungeon()
	{
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.45f;
		enemyHealthToughness = 1.0f;
		enemyDamageToughness = 1.0f;
		
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));
		
		//Bosses
		bossTypeList.Add(typeof(BerserkerBoss));
		
		addRandom = true;
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Hard;

		// Setting Songs
		introSongList.Clear();
		introSongList.Add("TundraIntro");
		normalSongList.Clear();
		normalSongList.Add("TundraLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(BerserkerEnemy));
		enemyTypeList.Add(typeof(IceTroll));
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Warlock));
		enemyTypeList.Add(typeof(ViperSerpent));
		enemyTypeList.Add(typeof(Wraith));
		
		//Random enemy pad
		TrimEnemiesSelectively();
		// The drawn index goes straight into InfoCarrier's BossTypes, so the extra boss sits
		// beside BerserkerBoss in bossTypeList rather than replacing it.
		int rand = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice);	
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[rand]);		

		base.BuildLevel(_gridManager, new StandardRiverGenerator(18, 18, 3, 3, 2), new IceCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new BerserkerCampHandler(myGrid));
	}

}
