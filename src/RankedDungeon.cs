/*
 * Configures a hard dungeon that uses every enemy type listed in InfoCarrier, on a
 * StandardGenerator layout with the damp tileset. No boss types are added here.
 */
using System.Collections.Generic;

/*
 * Ranked dungeon
 */
public class RankedDungeon : DungeonBuilderBase {
	public RankedDungeon()
		:base() {
			enemyLowerBound = 0.1f;
			enemyUpperBound = 0.95f;
			enemyHealthToughness = 1.4f;
			enemyDamageToughness = 1.4f;
			
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add (typeof(CitySurroundsRegion01));
			
			difficultyRating = Difficulty.Hard;
			chokeEnemies = 0;
			
			
			introSongList.Clear();
			introSongList.Add ("GrottoIntro");
			normalSongList.Clear();
			normalSongList.Add ("GrottoLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		
		
		enemyTypeList.Clear();
		// Copies InfoCarrier's enemy types in after clearing, so whatever base.Build selected is
		// discarded.
		enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);
		
		BuildLevel(_gridManager, new StandardGenerator(20, 20, 3, 3, false), new DungeonDampTileset(), _isRoot);
	}
}
