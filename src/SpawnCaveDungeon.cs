/*
 * Sets up a forest spawn cave with three mine-goblin boss types and a five-type enemy list that is
 * trimmed, then gains one random enemy type from InfoCarrier. The level uses a cave layout with
 * deep-cave tiles, and a SpawnCaveHandler is registered once it is built.
 */
using UnityEngine;
using System;

/*
 * Spawn Caves Dungeon
 */
public class SpawnCaveDungeon : DungeonBuilderBase {
	public SpawnCaveDungeon()
		:base() {
			enemyLowerBound = 0.7f;
			enemyUpperBound = 0.6f;
			enemyHealthToughness = 1.3f;
			enemyDamageToughness = 1.3f;
			
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(ForestRegion01) );
			regionPool.Add( typeof(ForestRegion02) );
			
			bossTypeList.Add (typeof(MineGoblinBoss2));
			bossTypeList.Add (typeof(MineGoblinBoss1));
			bossTypeList.Add (typeof(MineGoblinBoss));
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("HavendaleIntro");
			normalSongList.Clear();
			normalSongList.Add ("HavendaleLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add (typeof(CaveSerpent));
		enemyTypeList.Add (typeof(GooBlob));
		enemyTypeList.Add (typeof(Minotaur));
		enemyTypeList.Add (typeof(Wraith));
		enemyTypeList.Add (typeof(Goblin));
		// The random type drawn below is appended after this trim, so this trim does not remove
		// it.
		TrimEnemiesSelectively();
		
		// Only an enemy type is drawn here; no random boss is added in this dungeon.
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		BuildLevel(_gridManager, new CaveGenerator(), new DeepCaveTileset(), _isRoot);

		EventManager.AddHandler(new SpawnCaveHandler());
	}
	
}
