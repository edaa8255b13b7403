/*
 * Builds a swamp dungeon whose PlaceEnemies, before the base placement, flags each passable bridge
 * cell Occupied and queues a terrain reapply for it. It then places DeepSwampEvent quest
 * interactions beside the last such cell, on the sides facing the player. Build replaces the enemy
 * list with eight types and trims it without random extras, builds a river level and registers a
 * handler.
 */
using UnityEngine;

public class DeepSwampDungeon : DungeonBuilderBase
{
	public DeepSwampDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
		enemyLowerBound = 0.85f;
		enemyUpperBound = 0.4f;
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		
		// Bosses
		bossTypeList.Add(typeof(NagaPrinceBoss01));
		
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Hard;
		
		// Setting Songs
		introSongList.Clear();
		introSongList.Add("SwampIntro");
		normalSongList.Clear();
		normalSongList.Add("SwampLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(CubeBlob));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(SlimeZombie));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DragonSpawn));
		
		//Boost random enemy list
		TrimEnemiesSelectively();
		
		base.BuildLevel(_gridManager, new StandardRiverGenerator(20, 20, 3, 3, 4), new SwampTileset(), _isRoot);
		
		EventManager.AddHandler(new DeepSwampHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		int hutFoundX = -1;
		int hutFoundY = -1;

		for (int i = 0; i < myGrid.xBlocks; i++)
		{
			for (int j = 0; j < myGrid.yBlocks; j++)
			{
				if ((myGrid.GetGridFlags(new GridPos(i, j)) & GridFlags.Bridge) > 0 && (myGrid.GetGridFlags(new GridPos(i, j)) & GridFlags.Passable) > 0)
				{
					hutFoundX = i;
					hutFoundY = j;

					// Every matching cell is flagged here, and one TerrainReApplyEvent is queued
					// per match, so three bridge cells queue three events. The coordinates kept
					// are those of the last match.
					myGrid.SetGridFlags(new GridPos(i, j), myGrid.GetGridFlags(new GridPos(i, j)) | GridFlags.Occupied);
					EventManager.AddEvent(new TerrainReApplyEvent(myGrid));
				}
			}
		}

		// If the hut is found.
		if (hutFoundX > -1)
		{
			// Now place the sign.
			string blurb = TextManager.getTextManager().GetText("Signpost_Blurb");
			string read = TextManager.getTextManager().GetText("Signpost_Read");

			// Choose a suitable location.
			GridPos pos = new GridPos(hutFoundX, hutFoundY);

			// Each side is tested independently, and each passing test spawns its own interaction,
			// so one horizontal and one vertical can both appear. Example: hut at (5,5) and player
			// at (1,9) gives (4,5) and (5,6), each if clear. A player in the hut's row gets no
			// horizontal one, and one in its column gets no vertical one.
			if (playerPos.x < hutFoundX && myGrid.IsClear(hutFoundX - 1, hutFoundY))
			{
				GridPos pos1 = new GridPos(hutFoundX - 1, hutFoundY);
				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, pos1,
				typeof(DeepSwampEvent), 3082, blurb, read));
				// Each spawned cell is flagged Occupied before the base placement runs.
				myGrid.SetGridFlags(pos1, myGrid.GetGridFlags(pos1) | GridFlags.Occupied);
			}
			if (playerPos.x > hutFoundX && myGrid.IsClear(hutFoundX + 1, hutFoundY))
			{
				GridPos pos2 = new GridPos(hutFoundX + 1, hutFoundY);
				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, pos2,
				typeof(DeepSwampEvent), 3082, blurb, read));
				myGrid.SetGridFlags(pos2, myGrid.GetGridFlags(pos2) | GridFlags.Occupied);
			}

			if (playerPos.y > hutFoundY && myGrid.IsClear(hutFoundX, hutFoundY + 1))
			{
				GridPos pos3 = new GridPos(hutFoundX, hutFoundY + 1);
				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, pos3,
				typeof(DeepSwampEvent), 3082, blurb, read));
				myGrid.SetGridFlags(pos3, myGrid.GetGridFlags(pos3) | GridFlags.Occupied);
			}
			if (playerPos.y < hutFoundY && myGrid.IsClear(hutFoundX, hutFoundY - 1))
			{
				GridPos pos4 = new GridPos(hutFoundX, hutFoundY - 1);
				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, pos4,
				typeof(DeepSwampEvent), 3082, blurb, read));
				myGrid.SetGridFlags(pos4, myGrid.GetGridFlags(pos4) | GridFlags.Occupied);
			}
			
		}
		
		
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

}
