/*
 * Sets up a hard dungeon. Its Build swaps in every enemy type held by InfoCarrier and lays out the
 * level with the island generator and the damp tileset. The constructor adds no boss types.
 */
using System.Collections.Generic;

/*
 * Island Dungeon
 */
public class IslandDungeon : DungeonBuilderBase {
	public IslandDungeon()
		:base() {
			enemyLowerBound = 0.5f;
			enemyUpperBound = 0.5f;
			enemyHealthToughness = 1.1f;
			enemyDamageToughness = 1.1f;
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(CitySurroundsRegion01) );
			
			difficultyRating = Difficulty.Hard;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 4f, 5f, false, false, 0, true), new DungeonDampTileset(), _isRoot);
	}
}
