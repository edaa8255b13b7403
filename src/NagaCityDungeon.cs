/*
 * Sets up a vicious swamp-ruin city with a NagaArenaSetPiece as child dungeon, a fixed eight-type
 * enemy list and the NagaPrinceBoss02 boss, then registers a NagaCityHandler. Altar placement is
 * overridden so that the number of altars depends on the church preparations held by InfoCarrier.
 */
using UnityEngine;
using System;

/*
 * Naga City Dungeon
 */
public class NagaCityDungeon : DungeonBuilderBase {
	public NagaCityDungeon()
		:base() {

			regionPool.Add( typeof(GlobalRegion01) );
			regionPool.Add( typeof(SwampRegion01) );
			regionPool.Add( typeof(SwampRegion02) );
			enemyLowerBound = 0.75f;
			enemyUpperBound = 0.4f;
			enemyHealthToughness = 1.5f;
			enemyDamageToughness = 1.5f;

			childDungeons.Add(new NagaArenaSetPiece());
			
			bossTypeList.Add( typeof(NagaPrinceBoss02) );
			difficultyRating = Difficulty.Vicious;

			introSongList.Clear();
			introSongList.Add ("NagaIntro_1");
			normalSongList.Clear();
			normalSongList.Add ("NagaLoop_1");
	}
	
	/// <summary>
	/// Altars are placed only on the root level and only when there is at least one god type.
	/// howMany becomes 1 if any preparation is exactly Church_Conjunction or a strict subclass of
	/// Church_ChooseGod, and otherwise stays 0. Mathf.Min then caps it at the god count, so at most
	/// one altar event is added.
	/// </summary>
	protected override void PlaceAltars() {
		if(isRoot && godTypeList.Count >= 1) {
			int howMany = 0;

			foreach(BuildingSlot bs in InfoCarrier.GetInfoCarrier().Preparations) {
				if (bs.GetType() == typeof(Church_Conjunction)) {
					howMany = 1;
				}

				if (bs.GetType().IsSubclassOf(typeof(Church_ChooseGod))) {
					howMany = 1;
				}
			}

			AddMultipleItemEvents(Mathf.Min(howMany, godTypeList.Count) , typeof(AltarSpawnEvent), new object[]{ new Chooser( godTypeList.ToArray(), false, RandomType.AltarChoice ) } );
		}
	}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		enemyTypeList.Clear();
		enemyTypeList.Add (typeof(Naga));
		enemyTypeList.Add (typeof(Serpent));
		enemyTypeList.Add (typeof(GooBlob));
		enemyTypeList.Add (typeof(AcidBlob));
		enemyTypeList.Add (typeof(Gorgon));
		enemyTypeList.Add (typeof(Vampire));
		enemyTypeList.Add (typeof(ViperSerpent));
		enemyTypeList.Add (typeof(DragonSpawn));
		
		// Resets the boss list so that NagaPrinceBoss02 is its only entry when BuildLevel runs,
		// whatever base.Build left there.
		bossTypeList.Clear();
		bossTypeList.Add (typeof(NagaPrinceBoss02));
		BuildLevel(_gridManager, new StandardGenerator(20, 20, 3, 3, false), new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler(new NagaCityHandler());


	}
}
