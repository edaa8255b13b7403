/*
 * Builds a river dungeon that, before the base enemy placement, puts one BridgeTroll on a passable
 * bridge cell and a signpost beside it on a side facing the player. Build replaces and trims the
 * enemy list, then adds one random enemy and one random boss from InfoCarrier's shared lists
 * before building the level. PlaceEnemies reads myGrid and playerPos, so it needs the level built
 * first.
 */
using UnityEngine;

public class BridgeTrollDungeon : DungeonBuilderBase
{
	public BridgeTrollDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
		enemyLowerBound = 0.65f;
		enemyUpperBound = 0.5f;
		enemyHealthToughness = 1.05f;
		enemyDamageToughness = 1.05f;
		
		//Bosses
		bossTypeList.Add(typeof(WaterSpiritBoss));
		
		addRandom = true;
		// Describe the difficulty of the dungeon path
		difficultyRating = Difficulty.Hard;
		
		// Setting Songs
		introSongList.Clear();
		introSongList.Add("HavendaleIntro");
		normalSongList.Clear();
		normalSongList.Add("HavendaleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Druid));
		enemyTypeList.Add(typeof(Rusalka));
		enemyTypeList.Add(typeof(Tokoloshe));
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Bandit));
		
		//Random enemy pad
		TrimEnemiesSelectively();
		// These are two separate draws: one with EnemyChoice into EnemyTypes and one with
		// BossChoice into BossTypes, with independent indices.
		int rand = Recipe.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count, RandomType.EnemyChoice);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[rand]);		
		int randBoss = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice);	
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[randBoss]);		

		base.BuildLevel(_gridManager, new StandardRiverGenerator(20, 20, 3, 3, 4), new DarkForestTileset(), _isRoot);
		
		EventManager.AddHandler(new BridgeTrollHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		int trollX = -1;
		int trollY = -1;

		// The scan keeps overwriting trollX and trollY, so the last passable bridge cell wins: the
		// highest column, then the highest row within it. With no such cell both stay -1, and no
		// troll or sign is placed.
		for (int i = 0; i < myGrid.xBlocks; i++)
		{
			for (int j = 0; j < myGrid.yBlocks; j++)
			{
				if ((myGrid.GetGridFlags(new GridPos(i, j)) & GridFlags.Bridge) > 0 && (myGrid.GetGridFlags(new GridPos(i, j)) & GridFlags.Passable) > 0)
				{
					trollX = i;
					trollY = j;
				}
			}
		}

		// If the troll is found.
		if (trollX > -1)
		{
			GridPos place = new GridPos(trollX, trollY);
			// The troll cell is flagged Occupied before its spawn is queued and before the sign
			// cell or the base placement is chosen.
			myGrid.SetGridFlags(place, myGrid.GetGridFlags(place) | GridFlags.Occupied);

			// Place the troll
			EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTroll), 5, myGrid, place, null));

			// Now place the sign.
			string blurb = TextManager.getTextManager().GetText("Signpost_Blurb");
			string read = TextManager.getTextManager().GetText("Signpost_Read");

			// Choose a suitable location.
			GridPos pos = new GridPos(trollX, trollY);

			// The four checks run in order and each may overwrite pos, so a clear vertical side
			// beats a horizontal one. Example: troll at (5,5) and player at (2,8) picks (4,5) if
			// clear, then (5,6) replaces it if clear. If no checked side is clear, pos stays on
			// the troll cell itself.
			if (playerPos.x < trollX && myGrid.IsClear(trollX - 1, trollY)) pos = new GridPos(trollX - 1, trollY);
			if (playerPos.x > trollX && myGrid.IsClear(trollX + 1, trollY)) pos = new GridPos(trollX + 1, trollY);
			if (playerPos.y > trollY && myGrid.IsClear(trollX, trollY + 1)) pos = new GridPos(trollX, trollY + 1);
			if (playerPos.y < trollY && myGrid.IsClear(trollX, trollY - 1)) pos = new GridPos(trollX, trollY - 1);

			EventManager.AddEvent(new SignpostSpawnEvent(myGrid, pos, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Sign")));

			myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);

		}

		// Base placement runs only after the troll and sign cells carry Occupied.
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
