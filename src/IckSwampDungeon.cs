/*
 * Sets up a swamp dungeon that scatters plants over random clear cells after the base enemy
 * placement. Build replaces and trims the enemy list, adds one random boss from InfoCarrier's
 * shared list and builds a swamp level. The plant count is capped by the grid's dirt count, and
 * each plant cell is flagged Occupied as it is chosen.
 */
using UnityEngine;
using System.Collections.Generic;

public class IckSwampDungeon : DungeonBuilderBase
{
	public IckSwampDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
		enemyLowerBound = 0.6f;
		enemyUpperBound = 0.4f;
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		
		bossLevel = 10;
		
		// Bosses
		bossTypeList.Add(typeof(NagaBoss));
		
		addRandom = true;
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
		enemyTypeList.Add(typeof(Vampire));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(SwampWarlock));
		enemyTypeList.Add(typeof(SwampWarlock));
		enemyTypeList.Add(typeof(Wraith));
		
		//Random enemy pad
		TrimEnemiesSelectively();
		int rand = Recipe.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count, RandomType.BossChoice);	
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[rand]);		

		base.BuildLevel(_gridManager, new SwampGenerator02(20, 20, 20, 2, 5, true), new SwampTileset(), _isRoot);
		
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		base.PlaceEnemies(_placeWeight, _upperBound);
		// Plants start at 180 and are cut so that 80 dirt cells stay spare: a CountDirt of 200
		// gives 120, and 300 keeps 180. Below 80 dirt the count goes negative, and the loop below
		// places none.
		int number = 180;
		if (number + 80 > myGrid.CountDirt())
		{
			number = myGrid.CountDirt() - 80;
		}

		List<System.Type> plants = new List<System.Type>();
		// Fifteen entries of each of six common plants, then one of each spoon plant, make 93
		// entries. So each common type holds 15 entries to a spoon type's one.
		for (int i = 0; i < 15; i++)
		{
			plants.Add(typeof(Plant));
			plants.Add(typeof(ErodePlant));
			plants.Add(typeof(PoisonPlant));
			plants.Add(typeof(BarbPlant));
			plants.Add(typeof(ManaBurnPlant));
			plants.Add(typeof(AcidPlant));
		}
		plants.Add(typeof(ManaBurnSpoonPlant));
		plants.Add(typeof(PoisonSpoonPlant));
        plants.Add(typeof(AcidSpoonPlant));

        while (number > 0)
		{
			number--;
			// The cell is flagged Occupied before the next random draw.
			GridPos p = myGrid.GetRandomClearGridPos(RandomType.PlantPlacement);
			myGrid.SetGridFlags(p, myGrid.GetGridFlags(p) | GridFlags.Occupied);
			int rand = Recipe.Range(0, plants.Count, RandomType.PlantChoice);
			EventManager.AddEvent(new EnemySpawnEvent(plants[rand], 11, myGrid, p, null));
		}
	}
}
