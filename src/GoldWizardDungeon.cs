/*
 * Sets up a standard-generated level with a three-type enemy roster, two boss types, its own music
 * and a single Mystera Annur altar. PlaceAltars queues that altar. FinalisePickups finds it in
 * ItemList and moves it beside the player with the same retry rule as the other single-altar
 * dungeons, then runs the base pass.
 */
using System;

public class GoldWizardDungeon : DungeonBuilderBase
{
    public GoldWizardDungeon()
        : base()
    {
        this.enemyHealthToughness = 1.0f;
        this.enemyDamageToughness = 1.0f;
        this.bossTypeList.Add(typeof(MeatManBoss));
        this.bossTypeList.Add(typeof(GolemBoss));
        this.trophyDrops = false;

        this.introSongList.Clear();
        this.introSongList.Add("DesertIntro2");
        this.normalSongList.Clear();
        this.normalSongList.Add("DesertLoop2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // The roster is replaced before BuildLevel, so that call sees only these three enemy
        // types.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(Golem));
        this.enemyTypeList.Add(typeof(AnimatedArmour));
        this.enemyTypeList.Add(typeof(MeatMan));
        base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 2, 2, false), new EgyptTileset(), _isRoot);
    }


    protected override void PlaceAltars()
    {
        this.AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() });
    }

    protected override void FinalisePickups()
    {
        foreach (SpawnPickupEventBase spawnEvent in this.ItemList)
        {
            // Only exact AltarSpawnEvent instances whose god is exactly GodMysteraAnnur are moved;
            // every other event keeps its position.
            if (spawnEvent.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altarEvent = (AltarSpawnEvent)spawnEvent;
                if (altarEvent.god.GetType() == typeof(GodMysteraAnnur))
                {
                    // A draw of 0 gives an offset of FloorToInt(-2) = -2 and a draw of 1 gives +2,
                    // measured from the player's grid position.
                    int x = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    x = (int)UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                    int y = Recipe.Range(0, 2, RandomType.AltarPlacement);
                    y = (int)UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                    int limit = 0;
                    // Retries while the cell rejects items, stopping after 25 counted misses.
                    // Out-of-bounds candidates decrement limit and are not counted. The final
                    // candidate is kept even if it was rejected.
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
        // The moved coordinates are in place before the base pass runs.
        base.FinalisePickups();
    }
}
