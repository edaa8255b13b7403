/// <summary>
/// Configures a dungeon with a three-type enemy roster, a set boss level, and no altars, shops or
/// glyphs. Nine ThiefTreasure spawns each carry a fixed item or glyph. Build gives the player a
/// journal and a sword through inventory events and then registers a handler. PopulatePickups lets
/// the base fill itemList and then sets every gold pickup's amount to 2. PlaceEnemies queues the
/// treasures on random clear cells before normal enemy placement.
/// </summary>
public class GoldThiefDungeon : DungeonBuilderBase
{
    public GoldThiefDungeon()
        : base()
    {
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 0.6f;
        this.enemyHealthToughness = 1.2f;
        this.enemyDamageToughness = 1.2f;
        this.bossLevel = 10;
        this.bossTypeList.Add(typeof(GoldThiefBoss));

        this.introSongList.Clear();
        this.introSongList.Add("SwampAltIntro");
        this.normalSongList.Clear();
        this.normalSongList.Add("SwampAltLoop");
    }
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // The roster is replaced before BuildLevel, so that call sees only these three enemy
        // types.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(GoldThiefArmour));
        this.enemyTypeList.Add(typeof(GoldThiefBandit));
        this.enemyTypeList.Add(typeof(GoldThiefWarlock));

        base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new DungeonDampTileset(), _isRoot);

        // Both items are queued only after BuildLevel, with the journal event ahead of the sword
        // event.
        InventoryItem item2 = new ThiefJournalItem_03();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item2));

        InventoryItem item1 = new BalancedSwordItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item1));

        EventManager.AddHandler(new GoldThiefHandler());
    }

    /// <summary>
    /// Empty override: this dungeon places no altars.
    /// </summary>
    protected override void PlaceAltars()
    {
    }

    /// <summary>
    /// Empty override: this dungeon places no shops.
    /// </summary>
    public override void PlaceShops()
    {
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Requests zero glyphs; the pool itself is left as the base set it.
        this.glyphNumber = 0;
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();
        // Runs after base.PopulatePickups, so it sees every event the base added. Only events
        // whose exact type is GoldSpawnEvent are changed, not subclasses.
        foreach (SpawnPickupEventBase spawnEvent in this.itemList)
        {
            if (spawnEvent.GetType() == typeof(GoldSpawnEvent))
            {
                ((GoldSpawnEvent)spawnEvent).amount = 2;
            }
        }
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Each treasure takes a random clear cell, and Occupied is OR-ed into that cell's existing
        // flags before the spawn is queued, so the cell's other flags are kept.
        GridPos randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        // The nine spawns follow one pattern. Each has its own integer argument from 1 to 9 and
        // its own glyph or item, and some item types appear twice.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 1, this.myGrid, randomClearGridPos, new FirstStrikeGlyph()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 2, this.myGrid, randomClearGridPos, new ManaFortitudePotionItem()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 3, this.myGrid, randomClearGridPos, new PetrifyGlyph()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 4, this.myGrid, randomClearGridPos, new AntidotePotionItem()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 5, this.myGrid, randomClearGridPos, new WallBlastGlyph()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 6, this.myGrid, randomClearGridPos, new ManaFortitudePotionItem()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 7, this.myGrid, randomClearGridPos, new HealthPendantItem()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 8, this.myGrid, randomClearGridPos, new AntidotePotionItem()));

        randomClearGridPos = this.myGrid.GetRandomClearGridPos(RandomType.TreasureChestPlacement);
        this.myGrid.SetGridFlags(randomClearGridPos, this.myGrid.GetGridFlags(randomClearGridPos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(ThiefTreasure), 9, this.myGrid, randomClearGridPos, new FireballGlyph()));

        // Normal placement runs only after all nine treasure cells have been marked Occupied.
        base.PlaceEnemies(_placeWeight, _upperBound);
    }
}
