/*
 * A small dungeon, with 3x3 blocks
 */
public class SmallDungeon : DungeonBuilderBase {
	public SmallDungeon()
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
		// Replaces base.Build's enemy selection with all of InfoCarrier's enemy types.
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		// Passes 17, 17 to StandardGenerator, where the other standard layouts here pass 20, 20.
		BuildLevel(_gridManager, new StandardGenerator(17, 17, 3, 3, false), new DungeonPainTileset(), _isRoot);
	}
}
