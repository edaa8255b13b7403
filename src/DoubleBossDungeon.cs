using System;
using System.Collections.Generic;

/*
 * A dungeon dedicated to pain
 */
public class DoubleBossDungeon : DungeonBuilderBase {
	public DoubleBossDungeon()
		:base() {
			enemyLowerBound = 0.5f;
			enemyUpperBound = 0.5f;
			enemyHealthToughness = 1.1f;
			enemyDamageToughness = 1.1f;
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add (typeof(CitySurroundsRegion01));
			
			bossTypeList.Add(typeof(RandomBoss));
			bossTypeList.Add(typeof(RandomBoss));
			difficultyRating = Difficulty.Hard;
			chokeEnemies = 0;

			introSongList.Clear();
			introSongList.Add ("GrottoIntro");
			normalSongList.Clear();
			normalSongList.Add ("GrottoLoop");
	}
	
	/// <summary>
	/// Every known enemy type goes into the pool, so no trim is needed.
	/// </summary>
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		
		// First, make sure we have all enemies selected
		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		
		//BUGFIX: We want to protect against being able to fight the same boss twice!
		//Roll first kind, record it.
		//KEEP rolling boss until they're differnt.
		
		bossTypeList.Clear();
		int index = 0;
		int index2 = 0;
		
		// Rerolls until the two bosses differ. If BossTypes has only one entry, both indices are
		// always 0 and this loop never ends.
		while (index == index2) {
			index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
			index2 = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
		}
		
		// The RandomBoss placeholders from the constructor were cleared above, so these are the
		// only two bosses.
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[index] );
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[index2] );
		
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 4f, 5f, false, false, 0, true), new DungeonPainTileset(), _isRoot);
	}
}
