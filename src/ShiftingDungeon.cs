/*
 * Builds a shifting desert labyrinth. In Build, the constructor's ChangelingBossDummy is swapped
 * for ChangelingBoss plus one random boss, and the trimmed enemy list gains up to two random
 * types. A ShiftingDungeonHandler is registered before the level is built, and a
 * ShiftingDungeonEvent bound to the built grid is queued afterward. Placement levels use
 * straight-line distance from the start cell.
 */
using UnityEngine;
using System;

/*
 * Shifting Dungeon
 */
public class ShiftingDungeon : DungeonBuilderBase {
	public ShiftingDungeon()
		:base() {
			regionPool.Add(typeof(GlobalRegion01));
			regionPool.Add( typeof(DesertRegion01) );
			regionPool.Add( typeof(DesertRegion02) );
			enemyLowerBound = 0.05f;
			enemyUpperBound = 1f;
			enemyHealthToughness = 1.3f;
			enemyDamageToughness = 1.3f;
			
			bossTypeList.Add(typeof(ChangelingBossDummy));
			addRandom = true;
			difficultyRating = Difficulty.Hard;

			introSongList.Clear();
			introSongList.Add ("DesertIntro2");
			normalSongList.Clear();
			normalSongList.Add ("DesertLoop2");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		// Clearing after base.Build means the boss list holds only ChangelingBoss and the random
		// boss drawn below when BuildLevel runs.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(ChangelingBoss));

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Changeling01));
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(Goat));
        enemyTypeList.Add (typeof(Minotaur));
		enemyTypeList.Add (typeof(Wraith));
		TrimEnemiesSelectively();
		
		int index = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index]);
		
		// The second draw is added only when its index differs from the first. For example, if
		// EnemyTypes has 10 entries and both draws return 4, only one random type is appended.
		int index2 = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice );
		if(index2!=index) {
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[index2]);
		}
		
		int bossIndex = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice );
		bossTypeList.Add ( InfoCarrier.GetInfoCarrier().BossTypes[bossIndex] );

		// Registered before BuildLevel, whereas the ShiftingDungeonEvent below is created after
		// it.
		EventManager.AddHandler(new ShiftingDungeonHandler());
		
		BuildLevel(_gridManager, new LabyrinthGenerator(false), new EgyptTileset(), _isRoot);

		// Created after BuildLevel, so the event receives myGrid in its post-build state.
		EventManager.AddEvent(new ShiftingDungeonEvent(myGrid));
		
		
	}
	
	
	private float GetDistance(GridPos _pos1, GridPos _pos2) {
		return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
	}
	
	/// <summary>
	/// Each cell's PlacementLevel becomes its floored Euclidean distance from _startPos, and the
	/// largest value is returned. For example, cell (2,2) measured from (0,0) is 2.83 away and gets
	/// level 2.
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
