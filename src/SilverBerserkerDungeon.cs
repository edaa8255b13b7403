/*
 * Adapts the MinotaurDungeon build with one boss type, no region pools, and no glyphs or altars.
 * The player starts with ten juice items and five wall-crunch items. PlaceEnemies edits the
 * inherited enemy list in place. PopulatePickups swaps each mana potion and mana pickup the base
 * created for a health potion or health pickup. FinalisePickups removes the MinotaurDungeonHandler
 * from the event manager after the base pass.
 */
using System.Collections.Generic;

public class SilverBerserkerDungeon : MinotaurDungeon
{
    public SilverBerserkerDungeon()
        : base() 
    {
        this.enemyHealthToughness = 1.0f;
        this.enemyDamageToughness = 1.0f;
        this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(SilverBerserkerBoss));
        this.regionPool.Clear();
        this.secretRegionPool.Clear();

        this.introSongList.Clear();
        this.introSongList.Add("DenIntro");
        this.normalSongList.Clear();
        this.normalSongList.Add("DenLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        InventoryItem item;
        // A new item object is created on each pass, so ten separate inventory events are queued,
        // followed by five more.
        for (int i = 0; i < 10; ++i)
        {
            item = new BerserkerJuiceItem();
            EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
        }
        for (int i = 0; i < 5; ++i)
        {
            item = new WallCrunchItem();
            EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
        }
        EventManager.AddHandler(new SilverBerserkerHandler());

        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Resets the boss list before base placement so it holds only the berserker boss.
        this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(SilverBerserkerBoss));

        // The inherited roster is edited in place: three plants and Djinn are added. List.Remove
        // drops only the first Gorgon and first Goblin and does nothing if either is absent.
        this.enemyTypeList.Add(typeof(AcidPlant));
        this.enemyTypeList.Add(typeof(ErodePlant));
        this.enemyTypeList.Add(typeof(PoisonPlant));
        this.enemyTypeList.Remove(typeof(Gorgon));
        this.enemyTypeList.Remove(typeof(Goblin));
        this.enemyTypeList.Add(typeof(Djinn));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        this.glyphNumber = 0;
    }

    public override void PopulatePickups()
    {
        base.PopulatePickups();

        // Matches are collected first and removed in a second loop, because changing itemList
        // while a foreach walks it throws InvalidOperationException.
        List<SpawnPickupEventBase> itemsToRemove = new List<SpawnPickupEventBase>();
        foreach (SpawnPickupEventBase spawnEvent in this.itemList)
        {
            if (spawnEvent.GetType() == typeof(ItemSpawnEvent) && ((ItemSpawnEvent)spawnEvent).item.GetType() == typeof(ManaPotionItem))
            {
                itemsToRemove.Add(spawnEvent);
            }
            if (spawnEvent.GetType() == typeof(ManaSpawnEvent))
            {
                itemsToRemove.Add(spawnEvent);
            }
        }

        // Each removal is paired with one replacement, so the pickup count stays the same. For
        // example, two mana potions and three mana pickups become two health potions and three
        // health pickups.
        foreach (SpawnPickupEventBase spawnEvent in itemsToRemove)
        {
            this.itemList.Remove(spawnEvent);
            if (spawnEvent is ItemSpawnEvent && ((ItemSpawnEvent)spawnEvent).item.GetType() == typeof(ManaPotionItem))
            {
                this.AddItemEvent(typeof(ItemSpawnEvent), new object[] { this.MakeTypeChooser(typeof(HealthPotionItem)) });
            }
            if (spawnEvent.GetType() == typeof(ManaSpawnEvent))
            {
                this.AddItemEvent(typeof(HealthSpawnEvent), new object[] { });
            }
        }
    }

    protected override void PlaceAltars()
    {
    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();
        // Looked up and removed only after base.FinalisePickups has completed.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(MinotaurDungeonHandler)));
    }
}
