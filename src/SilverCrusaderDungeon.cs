/*
 * Builds the Silver Crusader challenge as a forest labyrinth with 1.1x enemy toughness, one boss
 * type, a fixed four-type enemy pool and only Pactmaker altars. Build fills the enemy list before
 * BuildLevel runs. PlaceEnemies follows the base enemy placement with a dense scatter of plant
 * enemies on random clear cells, and the last two plants are salves.
 */
using System.Collections.Generic;

public class SilverCrusaderDungeon : DungeonBuilderBase
{
	public SilverCrusaderDungeon() : base()
	{
		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;

		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverCrusaderBoss));
		regionPool.Clear();
		secretRegionPool.Clear();

		introSongList.Clear();
		introSongList.Add("JungleIntro");
		normalSongList.Clear();
		normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{	
		base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(AcidBlob));
        enemyTypeList.Add(typeof(Naga));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(Wraith));

        base.BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 0, 40, true), new ForestTileset(),_isRoot);
        
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        base.PlaceEnemies(_placeWeight, _upperBound);
        
        // The target is 180 plants, capped so that 80 dirt cells stay free: with 200 dirt cells it
        // becomes 120, and below 81 dirt cells the count drops to zero or less and the loop places
        // nothing.
        int totalPlants = 180;
        if (totalPlants + 80 > myGrid.CountDirt())
        {
            totalPlants = myGrid.CountDirt() - 80;
        }
        List<System.Type> plantList = new List<System.Type>();
        // Fifteen rounds of nine entries give 135 weighted picks: Erode, Poison, ManaBurn and Acid
        // appear 30 times each and Barb 15 times.
        for (int i = 0; i < 15; i++)
        {
            plantList.Add(typeof(ErodePlant));
            plantList.Add(typeof(PoisonPlant));
            plantList.Add(typeof(BarbPlant));
            plantList.Add(typeof(ManaBurnPlant));
            plantList.Add(typeof(AcidPlant));
            plantList.Add(typeof(ErodePlant));
            plantList.Add(typeof(PoisonPlant));
            plantList.Add(typeof(ManaBurnPlant));
            plantList.Add(typeof(AcidPlant));
        }
        // The two salves sit at the last two indices, 135 and 136, of a 137-entry list.
        plantList.Add(typeof(ManaBurnSalvePlant));
        plantList.Add(typeof(ErodeSalvePlant));
        while (totalPlants > 0)
        {
            totalPlants--;
            GridPos plantPos = myGrid.GetRandomClearGridPos(RandomType.PlantPlacement);
            myGrid.SetGridFlags(plantPos, myGrid.GetGridFlags(plantPos) | GridFlags.Occupied);
            // The random draw's upper bound stays two below the count, and the final two
            // placements override it: totalPlants 1 picks the ErodeSalvePlant and totalPlants 0
            // picks the ManaBurnSalvePlant.
            int choice = Recipe.Range(0, plantList.Count - 2, RandomType.PlantChoice);
            if (totalPlants == 1)
            {
                choice = plantList.Count - 1;
            }
            if (totalPlants == 0)
            {
                choice = plantList.Count - 2;
            }
            EventManager.AddEvent(new EnemySpawnEvent(plantList[choice], 11, myGrid, plantPos));
        }
    }

	protected override void PlaceAltars()
	{
		godTypeList.Clear();
        godTypeList.Add(typeof(GodPactmaker));
        base.PlaceAltars();
	}
	
}
