/*
 * Configures a swamp-region mine with a fixed seven-type enemy roster and two goblin boss types,
 * builds it with the island generator, then registers a MineDungeonHandler. Placement levels are
 * replaced by straight-line distance from a start cell. A WallCrunchItem spawn is queued before
 * the base pickups are finalised.
 */
using UnityEngine;

public class MineDungeon : DungeonBuilderBase {
	public MineDungeon()
		:base() {
			regionPool.Add( typeof(SwampRegion01) );
			enemyLowerBound = 0.65f;
			enemyUpperBound = 0.4f;
			enemyHealthToughness = 1.3f;
			enemyDamageToughness = 1.3f;

			bossTypeList.Add (typeof(GoblinBoss));
			bossTypeList.Add(typeof(MineGoblinBoss));
			difficultyRating = Difficulty.Hard;
	}

	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);
		// Clearing after base.Build discards whatever enemy types the base prepared, so only the
		// seven types below remain.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MinerGoblin));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(RockTroll));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Vampire));

		BuildLevel(_gridManager, new IslandGenerator(20, 20, 2f, 3f, true, true, 2, false), new DungeonTileset(), _isRoot);

		EventManager.AddHandler(new MineDungeonHandler());
	}

	private float GetDistance(GridPos _pos1, GridPos _pos2) {
		return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
	}
	
	/// <summary>
	/// Sets every cell's PlacementLevel to the floor of its Euclidean distance from _startPos and
	/// returns the largest value. For example, from start (0,0) cell (3,4) gets 5 and cell (1,1)
	/// gets 1.414 floored to 1. Walls do not affect the result.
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

	protected override void FinalisePickups() {
		// The item position is searched from the player's position, and its spawn event is added
		// before base.FinalisePickups runs.
		GridPos foundGap = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y), RandomType.ItemPlacement);
		AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WallCrunchItem)) }, foundGap);

		base.FinalisePickups();
	}
}
