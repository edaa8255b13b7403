/*
 * Builds a swamp slime pit with two fixed boss types and a seven-type enemy list that is trimmed,
 * then extended by one random enemy type from InfoCarrier. The level uses an island-generator
 * layout with swamp-ruin tiles, and a SlimePitHandler is registered afterward.
 */
using UnityEngine;
using System;

/*
 * Slime Pit Dungeon
 */
public class SlimePitDungeon : DungeonBuilderBase {
	public SlimePitDungeon()
		:base() {
			enemyLowerBound = 0.7f;
			enemyUpperBound = 0.6f;
			enemyHealthToughness = 1.2f;
			enemyDamageToughness = 1.2f;
			
			regionPool.Add( typeof(GlobalRegion01) );
			regionPool.Add( typeof(SwampRegion01) );
			regionPool.Add( typeof(SwampRegion02) );
			
			bossTypeList.Add (typeof(MeatManBoss));
			bossTypeList.Add(typeof(GooBlobBoss));
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("SwampAltIntro");
			normalSongList.Clear();
			normalSongList.Add ("SwampAltLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(AcidBlob));
		enemyTypeList.Add(typeof(CubeBlob));
		enemyTypeList.Add(typeof(SlimeBlob));
		enemyTypeList.Add(typeof(SlimeZombie));
		// Trims the seven fixed types before the random pick, which is then appended untrimmed in
		// this method.
		TrimEnemiesSelectively();
		
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		// bossTypeList is not touched in this method, so its entries come from the constructor and
		// base.Build; no random boss is drawn.
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 3f, 4f, true, true, 0, false), new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler(new SlimePitHandler());
	}
}
