/*
 * Configures a ThiefGatewayDungeon variant with one boss type, 1.2 enemy toughness, its own music,
 * no child dungeons or region pools, and a single Earthmother altar. PlaceAltars queues that altar
 * event. FinalisePickups later finds it in ItemList and moves it two tiles diagonally from the
 * player, and only then runs the base pass. SetGlyphs throws away the pool the base built and
 * starts again from a fixed list of nine glyph types.
 */
using System;
using System.Collections.Generic;

public class GoldPaladinDungeon : ThiefGatewayDungeon
{
    public GoldPaladinDungeon()
        : base()
    {
        this.trophyDrops = false;
        this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(GoldPaladinBoss));
        this.enemyHealthToughness = 1.2f;
        this.enemyDamageToughness = 1.2f;
        // Emptying these inherited pools means none of the parent's child dungeons, regions or
        // secret regions carry over into this dungeon.
        this.childDungeons.Clear();
        this.regionPool.Clear();
        this.secretRegionPool.Clear();

        this.introSongList.Clear();
        this.introSongList.Add("DragonIsleIntro_1");
        this.normalSongList.Clear();
        this.normalSongList.Add("DragonIsleLoop_1");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Set after base.Build, so the flag ends up false whatever value the parent build left in
        // it.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
    }

    protected override void PlaceAltars()
    {
        this.AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() });
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Assigning a new list replaces the pool that base.SetGlyphs produced, and
        // AddUnlockedGlyphs then works on this fixed list.
        this.glyphPool = new List<Type> 
        {
                typeof(FireballGlyph),
                typeof(MightGlyph),
                typeof(FirstStrikeGlyph),
                typeof(KnockBackGlyph),
                typeof(PetrifyGlyph),
                typeof(WallBlastGlyph),
                typeof(SummonGlyph),
                typeof(RevealGlyph),
                typeof(SwapGlyph)
        };
        this.AddUnlockedGlyphs();
        this.glyphPriority = 2;
    }

    protected override void FinalisePickups()
    {
        foreach (SpawnPickupEventBase spawnEvent in this.ItemList)
        {
            // Only events whose exact type is AltarSpawnEvent and whose god is exactly
            // GodEarthmother are moved; every other event keeps its position.
            if (spawnEvent.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)spawnEvent;
                if (altarEvent.god.GetType() == typeof(GodEarthmother))
                {
                    // Each axis offset is FloorToInt((draw - 0.5) * 4). A draw of 0 gives
                    // FloorToInt(-2) = -2 and a draw of 1 gives +2, so the altar sits two tiles to
                    // one side of the player on each axis.
                    int x = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    x = (int)UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                    int y = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    y = (int)UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                    int limit = 0;
                    // Draws again while the grid rejects items at the cell. A candidate outside
                    // the grid undoes its increment, so it does not count toward the 25. Once 25
                    // counted misses have passed, the last candidate is kept anyway.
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
        // The altar position is written before the base pass runs.
        base.FinalisePickups();
    }
}
