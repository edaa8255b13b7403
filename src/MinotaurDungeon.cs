/*
 * Builds a forest labyrinth around a MinotaurBoss. A fixed five-type enemy list is trimmed, then
 * one random enemy type and one random boss type from InfoCarrier are appended. Finally the
 * cave-tiled labyrinth is built and a MinotaurDungeonHandler is registered.
 */
using System;

/*
 * Minotaur Dungeon
 */
public class MinotaurDungeon : DungeonBuilderBase {
	public MinotaurDungeon()
		:base() {
			enemyLowerBound = 0.7f;
			enemyUpperBound = 0.4f;
			enemyHealthToughness = 1.3f;
			enemyDamageToughness = 1.3f;

			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(ForestRegion01) );
			regionPool.Add( typeof(ForestRegion02) );
			
			bossTypeList.Add (typeof(MinotaurBoss));
			addRandom = true;
			difficultyRating = Difficulty.Hard;
			
			chokeEnemies = 1;
			chokePerLevel = true;

			introSongList.Clear();
			introSongList.Add ("JungleIntro");
			normalSongList.Clear();
			normalSongList.Add ("JungleLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add (typeof(DragonSpawn));
		enemyTypeList.Add (typeof(Gorgon));
		enemyTypeList.Add (typeof(Zombie));
		enemyTypeList.Add (typeof(Serpent));
		enemyTypeList.Add (typeof(Goblin));
		// Trimming happens before the random pick is added, so that extra enemy type is not passed
		// through TrimEnemiesSelectively in this method.
		TrimEnemiesSelectively();
		
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		
		// bossTypeList is not cleared in this method, so the drawn boss is added alongside the
		// constructor's MinotaurBoss rather than replacing it.
		int bossIndex = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[bossIndex] );

		BuildLevel(_gridManager, new LabyrinthGenerator(true), new CaveTileset(), _isRoot);

		EventManager.AddHandler(new MinotaurDungeonHandler());
	}
}
