/// <summary>
/// Builds a fixed puzzle level with no random enemy, boss or shop types. It reveals the grid and
/// gives the player a PuzzleRestartItem and a KnockBackGlyph. When pickups are finalised it places
/// four set enemies, runs the base finalisation, strips any exit spawn events, and removes a health
/// potion and a mana potion from the player's inventory.
/// </summary>
public class StartPuzzleDungeon02 : DungeonBuilderBase {

    public StartPuzzleDungeon02() {
        // The PuzzleBoss01 spawn below uses this as its level.
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        // Both lists are emptied before BuildLevel, so the level is built with no enemy or boss
        // types in them.
        enemyTypeList.Clear();
        bossTypeList.Clear();

        base.BuildLevel(_gridManager, new StartPuzzleGenerator01(), new DungeonTileset(), _isRoot);
        RevealGrid();

        // The same variable is reused for the glyph; each item gets its own inventory add event.
        InventoryItem resetItem = new PuzzleRestartItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), resetItem));

        resetItem = new KnockBackGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), resetItem));

        // Clearing the shop item types leaves this level with none to offer.
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
    }

    /// <summary>
    /// This override only empties itemList and does not call the base version.
    /// </summary>
    public override void PopulatePickups() {
        itemList.Clear();
    }

    protected override void FinalisePickups() {
        TextManager tm = TextManager.getTextManager();

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(3, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(6, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(6, 5)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleBoss01), bossLevel, myGrid, new GridPos(6, 1)));

        base.FinalisePickups();

        // Runs after the base finalisation, so any DungeonExitSpawnEvent present by then is
        // removed as well.
        RemoveItemEventType(typeof(DungeonExitSpawnEvent));

        // Each lookup passes its result straight into the removal event.
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(HealthPotionItem))));
        EventManager.AddEvent(new InventoryRemoveItemEvent(PlayerObject.GetPlayer(), PlayerObject.GetPlayer().Inventory.GetItemByType(typeof(ManaPotionItem))));
    }
}
