/*
 * Configures a tundra steel hall with AnimatedArmourBoss plus one random boss, and a trimmed
 * five-type enemy list extended by one random enemy type. The level uses a SymmetryGenerator
 * layout with the necro tileset. An IllusionOrbItem spawn is queued before pickups are finalised,
 * and no event handler is registered.
 */
using UnityEngine;
using System;

/*
 * Steel Hall Dungeon
 */
public class SteelHallDungeon : DungeonBuilderBase {
	public SteelHallDungeon()
		:base() {
			enemyLowerBound = 0.6f;
			enemyUpperBound = 0.5f;
			enemyHealthToughness = 1.2f;
			enemyDamageToughness = 1.2f;
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(TundraRegion01) );
			regionPool.Add( typeof(TundraRegion02) );
			
			bossTypeList.Add (typeof(AnimatedArmourBoss));
			addRandom = true;
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("CreeplightIntro");
			normalSongList.Clear();
			normalSongList.Add ("CreeplightLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add (typeof(Wraith));
		enemyTypeList.Add (typeof(IllusionNaga));
		enemyTypeList.Add (typeof(SteelGolem));
		enemyTypeList.Add (typeof(AnimatedArmour));
		enemyTypeList.Add (typeof(Warlock));
		TrimEnemiesSelectively();
		
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		
		// bossTypeList is not cleared in this method, so the drawn boss joins AnimatedArmourBoss.
		int bossIndex = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[bossIndex] );
		
		BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4, false, false), new NecroTileset(), _isRoot);
	}
	
	/// <summary>
	/// The orb spawn event is added before base.FinalisePickups, at GridPos(-1, -1) rather than at
	/// a position searched from the player.
	/// </summary>
	protected override void FinalisePickups () {
		AddItemEvent(typeof(ItemSpawnEvent), new object[] {MakeTypeChooser(typeof(IllusionOrbItem))}, new GridPos(-1, -1));
		base.FinalisePickups();
	}
}
