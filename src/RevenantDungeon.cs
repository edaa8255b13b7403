/*
 * Builds a swamp cave with RevenantGorgonBoss plus one boss type drawn from InfoCarrier. The fixed
 * six-type enemy list is trimmed, then extended by one random enemy type. A RevenantDungeonHandler
 * is registered after the level is built.
 */
using System;

/*
 * Revenant Dungeon
 */
public class RevenantDungeon : DungeonBuilderBase {
	public RevenantDungeon()
		:base() {
			enemyLowerBound = 0.7f;
			enemyUpperBound = 0.6f;
			enemyHealthToughness = 1f;
			enemyDamageToughness = 1f;
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(SwampRegion01) );
			regionPool.Add( typeof(SwampRegion02) );
			bossTypeList.Add(typeof(RevenantGorgonBoss));
			addRandom = true;
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("SwampAltIntro");
			normalSongList.Clear();
			normalSongList.Add ("SwampAltLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MeatMan));
		// Trimming runs before the random enemy type is appended, so that addition is not trimmed
		// in this method.
		TrimEnemiesSelectively();
		
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		// The boss list is not cleared in this method, so the drawn boss joins RevenantGorgonBoss
		// rather than replacing it.
		int bossIndex = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[bossIndex] );
		BuildLevel(_gridManager, new CaveGenerator(), new SwampRuinTileset(), _isRoot);
		
		EventManager.AddHandler(new RevenantDungeonHandler());
	}
}
