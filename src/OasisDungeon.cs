/*
 * Sets up a hard desert oasis with a fixed six-type enemy list and a DjinnBoss, builds it with the
 * island generator and desert tileset, and registers an OasisDungeonHandler. Placement levels are
 * computed from straight-line distance to the start cell.
 */
using UnityEngine;

public class OasisDungeon : DungeonBuilderBase {
	public OasisDungeon()
		: base() {
			regionPool.Add( typeof(GlobalRegion01) );
			regionPool.Add( typeof(DesertRegion01) );
			regionPool.Add( typeof(DesertRegion02) );
			enemyLowerBound = 0.55f;
			enemyUpperBound = 0.3f;
			enemyHealthToughness = 1.15f;
			enemyDamageToughness = 1.15f;
			
			bossTypeList.Add( typeof(DjinnBoss) );
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("DesertIntro");
			normalSongList.Clear();
			normalSongList.Add ("DesertLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Zombie));
		
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 3f, 3f, true, false, 2, true), new DesertTileset(), _isRoot);
        EventManager.AddHandler(new OasisDungeonHandler());
	}

	/// <summary>
	/// Converts both grid positions to Vector2 so Unity's Euclidean distance can be used.
	/// </summary>
	private float GetDistance(GridPos _pos1, GridPos _pos2) {
		return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
	}

	/// <summary>
	/// Overwrites PlacementLevel for every cell with the floored Euclidean distance to _startPos
	/// and returns the maximum. For example, with start (2,2), cell (5,6) is exactly 5 away and
	/// gets level 5, while cell (3,3) at 1.414 gets level 1.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos) {

		int maxLevel = 0;

		myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;

		for(int x = 0; x < myGrid.xBlocks; x++) {
			for(int y = 0; y < myGrid.yBlocks; y++) {

				myGrid.terrain[x, y].PlacementLevel = Mathf.FloorToInt( GetDistance(new GridPos(x, y), new GridPos(_startPos.x, _startPos.y )));

				if (myGrid.terrain[x, y].PlacementLevel > maxLevel) {
					maxLevel = myGrid.terrain[x, y].PlacementLevel;
				}
			}
		}
		return maxLevel;
	}
}
