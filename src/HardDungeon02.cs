/*
 * Sets up a hard swamp dungeon with a gorgon boss, four enemy types and six shop events. It also
 * extends enemy placement with plant spawning. PlaceEnemies lets the base place enemies first. It
 * then picks random clear tiles, marks each one Occupied and queues a spawn event for a random
 * plant type. The number of plants is capped by how much dirt the grid holds.
 */
using System;
using System.Collections.Generic;

public class HardDungeon02: DungeonBuilderBase
{
    public HardDungeon02()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;

        bossLevel = 10;

        // RevealGlyph and SwapGlyph each appear twice in this eight-entry pool.
        glyphChooser = new Chooser(new Type[] { typeof(FireballGlyph), typeof(SummonGlyph), typeof(SwapGlyph), typeof(RevealGlyph), typeof(DeathProtectionGlyph), typeof(RevealGlyph), typeof(SwapGlyph), typeof(MightGlyph) }, 6, false, RandomType.GlyphChoice);

        childDungeons.Add(new LoreSubDungeon01());

        // Gorgon boss
        bossTypeList.Add(typeof(GorgonBoss));
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Initialise enemy choice (4)
        enemyTypeList.Clear();
        // The list is cleared first, so a repeated Build leaves exactly these four types.
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Naga));
        enemyTypeList.Add(typeof(Warlock));

        // Build level
        BuildLevel(_gridManager, new SwampGenerator02(2, 20, 20, 6, 8, true), new DungeonTileset(), _isRoot);
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();

        shopItemChooser = new Chooser(new Type[] { typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(FireballGlyph), typeof(HealthPendantItem), typeof(ManaPendantItem), typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(VenomSwordItem), typeof(SensationStoneItem), typeof(SpoonItem) }, false, RandomType.ShopItemChoice);

        AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);
    }

    /// <summary>
    /// Plant placement keeps 80 dirt tiles in reserve. With 200 dirt tiles, 180 + 80 exceeds 200,
    /// so only 120 plants are placed. With fewer than 80 dirt tiles the count goes negative, and
    /// the loop places none.
    /// </summary>
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Place enemies
        base.PlaceEnemies(_placeWeight, _upperBound);

		// Place plants
		int plantsToPlace = 180;

		// If there are fewer dirt tiles than this, reduce the number to place.
		if (plantsToPlace + 80 > myGrid.CountDirt())
			plantsToPlace = myGrid.CountDirt() - 80;

		// Plant choice

		List<Type> validPlants = new List<Type>();
		validPlants.Add(typeof(Plant));
		validPlants.Add(typeof(PoisonPlant));
		validPlants.Add(typeof(BarbPlant));
		validPlants.Add(typeof(ManaBurnPlant));
		validPlants.Add(typeof(AcidPlant));

		// Each tile is flagged Occupied as soon as it is picked, before its queued spawn runs, so
		// the grid already shows it as taken on the next pass. The index from Recipe.Range selects
		// one of the five plant types above.
		while (plantsToPlace > 0)
		{
			// Decrement remaining plants
			plantsToPlace--;

			// Determine position
			GridPos spawnPos = myGrid.GetRandomClearGridPos(RandomType.PlantPlacement);

			// Set gridflags once and for all
			myGrid.SetGridFlags(spawnPos, myGrid.GetGridFlags(spawnPos) | GridFlags.Occupied);

			// Determine choice
			int whichChoice = Recipe.Range(0, validPlants.Count, RandomType.PlantChoice);

            // The plant is not created here; its spawn is queued on EventManager.
            EventManager.AddEvent(new EnemySpawnEvent(validPlants[whichChoice], 11, myGrid, spawnPos, null));
		}
    }
}
