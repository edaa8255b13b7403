/*
 * Sets up a hard labyrinth dungeon with a goat boss, an eight-entry enemy list and six shop
 * events. After the base build, Build refills the enemy list and generates the labyrinth. It then
 * queues a KnockBackGlyph for the player as a starting item.
 */
using System;

public class HardDungeon03: DungeonBuilderBase
{
    public HardDungeon03()
    {
        enemyLowerBound = 0.4f;
        enemyUpperBound = 0.4f;

        bossLevel = 10;

        glyphChooser = new Chooser(new Type[] { typeof(FireballGlyph), typeof(PetrifyGlyph), typeof(WallBlastGlyph), typeof(WallBlastGlyph), typeof(RevealGlyph), typeof(SwapGlyph), typeof(SwapGlyph), typeof(MightGlyph) }, 6, false, RandomType.GlyphChoice);

        childDungeons.Add(new LoreSubDungeon01());

        // Goat Prince boss
        bossTypeList.Add(typeof(GoatBoss));
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // Initialise enemy choice (8)
        enemyTypeList.Clear();
        // Each of the four enemy types is added twice, giving eight entries.
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(GooBlob));

        // Build level
        BuildLevel(_gridManager, new LabyrinthGenerator(false), new DungeonTileset(), _isRoot);

        // Starting item
        InventoryItem knockBack = new KnockBackGlyph();
        // This is queued only after BuildLevel has run, and it relies on PlayerObject.GetPlayer()
        // returning the player at that point.
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), knockBack));
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();

        // These twelve shop types leave out FireballGlyph, which the other builders' shop lists
        // include.
        shopItemChooser = new Chooser(new Type[] { typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(HealthPendantItem), typeof(ManaPendantItem), typeof(BloodySigilItem), typeof(FineSwordItem), typeof(TrollHeartItem), typeof(BadgeOfHonourItem), typeof(TowerShieldItem), typeof(VenomSwordItem), typeof(SensationStoneItem), typeof(SpoonItem) }, false, RandomType.ShopItemChoice);

        AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);
    }
}
