/*
 * Sets up a labyrinth level on an ice-cave tileset with a fixed four-type enemy roster, a single
 * Pactmaker altar, no shops and a sigil item for the player. Build runs the base setup, swaps the
 * enemy list, builds the level and then queues the inventory event. PlaceAltars queues the altar
 * event. FinalisePickups moves that altar to a cell two tiles diagonally from the player before
 * handing off to the base pass.
 */
using System;
using System.Collections.Generic;

public class GoldPriestDungeon : DungeonBuilderBase
{
    public GoldPriestDungeon()
        : base()
    {
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 0.5f;
        this.enemyHealthToughness = 1.2f;
        this.enemyDamageToughness = 1.2f;
        // The same boss type is added three times, so the list gains three identical entries on
        // top of whatever the base constructor left in it.
        this.bossTypeList.Add(typeof(GoldPriestBoss));
        this.bossTypeList.Add(typeof(GoldPriestBoss));
        this.bossTypeList.Add(typeof(GoldPriestBoss));
        this.trophyDrops = false;
        this.introSongList.Clear();
        this.introSongList.Add("NamtarIntro");
        this.normalSongList.Clear();
        this.normalSongList.Add("NamtarLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // The roster is filled before BuildLevel, so anything that call draws from enemyTypeList
        // sees only these four types.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(ThrallBandit));
        this.enemyTypeList.Add(typeof(CubeBlob));
        this.enemyTypeList.Add(typeof(Serpent));
        this.enemyTypeList.Add(typeof(Gorgon));

        base.BuildLevel(_gridManager, new LabyrinthGenerator(true), new IceCaveTileset(), _isRoot);
        // Queued after the level is built; the item reaches the player through an event rather
        // than by a direct inventory change.
        InventoryItem item = new StoneSigilItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
    }

    /// <summary>
    /// Empty override: this dungeon places no shops.
    /// </summary>
    public override void PlaceShops()
    {
    }

    protected override void PlaceAltars()
    {
        this.AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() });
    }

    protected override void FinalisePickups()
    {
        foreach (SpawnPickupEventBase spawnEvent in this.ItemList)
        {
            if (spawnEvent.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)spawnEvent;
                if (altarEvent.god.GetType() == typeof(GodPactmaker))
                {
                    // Same rule as the other single-altar dungeons: (0 - 0.5) * 4 floors to -2 and
                    // (1 - 0.5) * 4 to +2, and the result is added to the player's grid
                    // coordinate.
                    int x = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    x = (int)UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                    int y = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    y = (int)UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                    int limit = 0;
                    // Allows up to 25 counted retries while the cell rejects items. Out-of-bounds
                    // candidates decrement limit and are not counted. The final candidate is used
                    // even if it is still rejected.
                    while (!MyGrid.AllowsItems(x, y) && limit < 25)
                    {
                        if (limit < 25)
                        {
                            limit++;
                        }
                        x = Recipe.Range(0, 2, RandomType.AltarPlacement);
                        x = (int)UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                        y = Recipe.Range(0, 2, RandomType.AltarPlacement);
                        y = (int)UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                        if (!MyGrid.InBounds(x, y))
                            limit--;
                    }
                    altarEvent.gridX = x;
                    altarEvent.gridY = y;
                }
            }
        }
        base.FinalisePickups();
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        this.glyphPool = new List<Type> 
        {
                typeof(FireballGlyph),
                typeof(WallBlastGlyph),
                typeof(MightGlyph),
                typeof(PetrifyGlyph),
                typeof(RevealGlyph),
                typeof(SummonGlyph),
                typeof(SwapGlyph)
        };
        this.AddUnlockedGlyphs();
        // Removed after AddUnlockedGlyphs, so this glyph is left out even when it is unlocked;
        // List.Remove does nothing if the glyph is absent.
        this.glyphPool.Remove(typeof(DeathProtectionGlyph));
        this.glyphPriority = 2;
    }
}
