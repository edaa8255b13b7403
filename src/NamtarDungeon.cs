/*
 * Configures a vicious tundra ice cave with a NamtarSetPiece01 as child dungeon. Build uses a
 * fixed six-type enemy list plus one random enemy type from InfoCarrier and two fixed Namtar boss
 * types. A NamtarDungeonHandler is registered after the level is built.
 */
using System;

/*
 * Namtar Dungeon
 */
public class NamtarDungeon : DungeonBuilderBase {
	public NamtarDungeon()
		:base() {

			enemyLowerBound = 0.6f;
			enemyUpperBound = 0.5f;
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(TundraRegion01) );
			regionPool.Add( typeof(TundraRegion02) );
			
			childDungeons.Add(new NamtarSetPiece01());
			
			bossTypeList.Add(typeof(NamtarBoss1));
			difficultyRating = Difficulty.Vicious;

			enemyHealthToughness = 1.5f;
			enemyDamageToughness = 1.5f;

			introSongList.Clear();
			introSongList.Add ("NamtarIntro");
			normalSongList.Clear();
			normalSongList.Add ("NamtarLoop");

	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add (typeof(Zombie));
		enemyTypeList.Add (typeof(Shade));
		enemyTypeList.Add (typeof(ViperSerpent));
		enemyTypeList.Add (typeof(IceTroll));
		enemyTypeList.Add (typeof(Warlock));
		enemyTypeList.Add (typeof(GooBlob));
		
		// No TrimEnemiesSelectively call runs in this method, so all six fixed types stay
		// alongside the random one.
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);

		
		// The constructor's single NamtarBoss1 entry is replaced by exactly these two boss types.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(NamtarBoss1));
		bossTypeList.Add(typeof(NamtarBoss6));
		
		BuildLevel(_gridManager, new StandardGenerator(20, 20, 5, 6, false), new IceCaveTileset(), _isRoot);

		EventManager.AddHandler(new NamtarDungeonHandler());
	}
}
