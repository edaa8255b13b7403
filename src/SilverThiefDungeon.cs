/// <summary>
/// Sets up the Silver Thief challenge as a standard dungeon guarded only by SilverThiefArmour, with
/// the boss at level 9, no altars or shops, and glyphNumber set to 0. Build gives the player a
/// journal and a SwapGlyph through inventory events and registers its handlers. PlaceEnemies queues
/// six ThiefTreasure spawns carrying glyph or item rewards before the base enemy placement.
/// </summary>
public class SilverThiefDungeon : DungeonBuilderBase
{
	public SilverThiefDungeon() : base()
	{
		enemyLowerBound = 0.8f;
		enemyUpperBound = 0.4f;
		enemyHealthToughness = 1.2f;
		enemyDamageToughness = 1.2f;
		bossLevel = 9;
		bossTypeList.Add(typeof(SilverThiefBoss));

		introSongList.Clear();
		introSongList.Add("StarterIntro");
		normalSongList.Clear();
		normalSongList.Add("StarterLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(SilverThiefArmour));
		
		base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2), new DungeonTileset(), _isRoot);
		
		// The player gets ThiefJournalItem_02 and a SwapGlyph through queued
		// InventoryAddItemEvents rather than as floor pickups.
		InventoryItem item = new ThiefJournalItem_02();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		EventManager.AddHandler(new SilverThiefHandler());
        EventManager.AddHandler(new ChallengeRewardHandler());
    }
	
	protected override void PlaceAltars()
	{
		
	}

	public override void PlaceShops()
	{
		
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphNumber = 0;
	}

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // The first treasure, holding a RevealGlyph at level 1, goes to a suitable position found
        // from the player's position; the other five go to random clear cells.
        GridPos safePos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y), RandomType.TreasureChestPlacement);
        // Each chosen cell is flagged Occupied as soon as it is picked, before its spawn is queued
        // and before the next position is drawn.
        myGrid.SetGridFlags(safePos, myGrid.GetGridFlags(safePos) | GridFlags.Occupied);

        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, safePos, new RevealGlyph()));

        // The remaining treasures and their levels are FirstStrikeGlyph at 1, HealthPendantItem at
        // 7, WallBlastGlyph at 5, PetrifyGlyph at 3 and FireballGlyph at 9.
        safePos = myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        myGrid.SetGridFlags(safePos, myGrid.GetGridFlags(safePos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, myGrid, safePos, new FirstStrikeGlyph()));

        safePos = myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        myGrid.SetGridFlags(safePos, myGrid.GetGridFlags(safePos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 7, myGrid, safePos, new HealthPendantItem()));

        safePos = myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        myGrid.SetGridFlags(safePos, myGrid.GetGridFlags(safePos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, myGrid, safePos, new WallBlastGlyph()));

        safePos = myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        myGrid.SetGridFlags(safePos, myGrid.GetGridFlags(safePos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, myGrid, safePos, new PetrifyGlyph()));

        safePos = myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        myGrid.SetGridFlags(safePos, myGrid.GetGridFlags(safePos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 9, myGrid, safePos, new FireballGlyph()));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
