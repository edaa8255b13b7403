/*
 * Builds a desert labyrinth whose enemy list names four types twice and six plant types once each.
 * It has two fixed rock-garden boss types plus one random boss and a RockGardenHandler bound to
 * the built grid. Five golem spawn events are queued before pickups are finalised.
 */
using System;

public class RockGardenDungeon : DungeonBuilderBase {
	public RockGardenDungeon()
		: base() {
			regionPool.Add( typeof(GlobalRegion01) );
			regionPool.Add( typeof(DesertRegion01) );
			regionPool.Add( typeof(DesertRegion02) );
			enemyLowerBound = 0.7f;
			enemyUpperBound = 0.4f;
			enemyHealthToughness = 1f;
			enemyDamageToughness = 1f;

			bossTypeList.Add( typeof(RockGardenBoss1) );
			bossTypeList.Add ( typeof(RockGardenBoss2) );
			addRandom = true;
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("DesertIntro");
			normalSongList.Clear();
			normalSongList.Add ("DesertLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		// The two passes list DragonSpawn, GooBlob, Wraith and RockTroll twice each, giving 8
		// entries. With the 6 single plant entries below, that makes 14 entries before trimming.
		for(int i =0; i<2; i++) {
			enemyTypeList.Add(typeof(DragonSpawn));
			enemyTypeList.Add(typeof(GooBlob));
			enemyTypeList.Add(typeof(Wraith));
			enemyTypeList.Add(typeof(RockTroll));
		}
		enemyTypeList.Add(typeof(AcidSpoonPlant));
		enemyTypeList.Add(typeof(ManaBurnSpoonPlant));
		enemyTypeList.Add(typeof(PoisonSpoonPlant));
		enemyTypeList.Add(typeof(AcidPlant));
		enemyTypeList.Add(typeof(ManaBurnPlant));
		enemyTypeList.Add(typeof(PoisonPlant));
		// The random enemy and boss picks below are added after this trim.
		TrimEnemiesSelectively();
		
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		int bossIndex = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[bossIndex] );
		BuildLevel(_gridManager, new LabyrinthGenerator(true), new DesertTileset(), _isRoot);

		// Created after BuildLevel, so the handler is given myGrid as it stands once the level is
		// built.
		EventManager.AddHandler(new RockGardenHandler(myGrid));
	}

	
	/// <summary>
	/// Queues five separate single-golem spawn events, each with GridPos(-1, -1), before the base
	/// pickups are finalised.
	/// </summary>
	protected override void FinalisePickups() {
		//2. Add golem spawn
		EventManager.AddEvent(new EnemySpawnEvent ( typeof(Golem), 1, myGrid, new GridPos(-1, -1)));
		EventManager.AddEvent(new EnemySpawnEvent ( typeof(Golem), 1, myGrid, new GridPos(-1, -1)));
		EventManager.AddEvent(new EnemySpawnEvent ( typeof(Golem), 1, myGrid, new GridPos(-1, -1)));
		EventManager.AddEvent(new EnemySpawnEvent ( typeof(Golem), 1, myGrid, new GridPos(-1, -1)));
		EventManager.AddEvent(new EnemySpawnEvent ( typeof(Golem), 1, myGrid, new GridPos(-1, -1)));
		base.FinalisePickups();
	}

}
