/*
 * Sets up a dungeon with a child set piece and a fixed cult boss. Build replaces the enemy list
 * with Cultist entered three times plus three other types and trims it. It then adds one or two
 * random extras from InfoCarrier's shared enemy list before building an open-area level.
 */
using UnityEngine;

public class CultDungeon : DungeonBuilderBase
{
	public CultDungeon()
	{
		enemyLowerBound = 0.4f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;
		
		//Region pool
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));

		childDungeons.Add(new CultGoatSetPiece());
		
		// Bosses
		bossTypeList.Add(typeof(CultBoss1));
		
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Hard;
		
		// Setting Songs
		introSongList.Clear();
		introSongList.Add("CreeplightIntro");
		normalSongList.Clear();
		normalSongList.Add("CreeplightLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
	
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Zombie));
		
		//Boost random enemy list
		TrimEnemiesSelectively();
		int rand = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice);	
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[rand]);

		int rand2 = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice);	
		// The second draw is kept only when its index differs from the first. So the list gains
		// one extra entry when both draws match and two otherwise.
		if (rand2 != rand)
		{
			enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[rand2]);
		}

		
		base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new IceCaveTileset(), _isRoot);
	}
}
