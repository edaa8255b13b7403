/*
 * Builds the Silver Rogue challenge as an island cave level with 1.3x toughness, no trophy drops,
 * a fixed six-type enemy pool and a MineDungeonHandler. Block distances used for placement are
 * straight-line distances from the start. Altars come from a trimmed god list, and three
 * WallCrunchItems are added near the player before the base finalises the pickups.
 */
using UnityEngine;

public class SilverRogueDungeon : DungeonBuilderBase
{
    public SilverRogueDungeon() : base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 1.3f;
        enemyDamageToughness = 1.3f;
        bossTypeList.Add(typeof(SilverRogueBoss));
        trophyDrops = false;
        
        introSongList.Clear();
        introSongList.Add("SwampAltIntro");
        normalSongList.Clear();
        normalSongList.Add("SwampAltLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(MinerGoblin));
        enemyTypeList.Add(typeof(AnimatedArmour));
        enemyTypeList.Add(typeof(Minotaur));
        enemyTypeList.Add(typeof(Bandit));
        enemyTypeList.Add(typeof(Zombie));

        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2, 3, true, true, 2), new CaveTileset(), _isRoot);

        EventManager.AddHandler(new MineDungeonHandler());
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        // Replaces the base pool with five glyphs before the unlocked glyphs are added.
        glyphPool = new System.Collections.Generic.List<System.Type>()
        {
            typeof(MightGlyph),
            typeof(PetrifyGlyph),
            typeof(SummonGlyph),
            typeof(RevealGlyph),
            typeof(SwapGlyph),
        };

        AddUnlockedGlyphs();
    }

    /// <summary>
    /// Returns the Euclidean distance between two grid cells; for example, (0,0) to (3,4) is 5.
    /// </summary>
    private float GetDistance(GridPos _pos1, GridPos _pos2)
    {
        return Vector2.Distance(new Vector2(_pos1.x, _pos1.y), new Vector2(_pos2.x, _pos2.y));
    }

    /// <summary>
    /// Writes each cell's PlacementLevel as the floored straight-line distance from _startPos and
    /// returns the largest value. With the start at (0,0), cell (3,4) gets 5 and cell (1,1) gets
    /// Floor(1.414) = 1. Every cell in the xBlocks by yBlocks grid is written.
    /// </summary>
    public override int FindGridBlockDistances(GridPos _startPos)
    {
        int greatest = 0;
        myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;

        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 0; j < myGrid.yBlocks; j++)
            {
                myGrid.terrain[i, j].PlacementLevel = Mathf.FloorToInt(GetDistance(new GridPos(i, j), new GridPos(_startPos.x, _startPos.y)));
                if (myGrid.terrain[i, j].PlacementLevel > greatest)
                {
                    greatest = myGrid.terrain[i, j].PlacementLevel;
                }
            }
        }

        return greatest;
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodTaurog));
        // Places two altars plus one per Church_Conjunction preparation, capped at the gods left
        // after the six removals, and none if the list is empty.
        if (godTypeList.Count >= 1)
        {
            int altarCount = 2;
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (slot.GetType() == typeof(Church_Conjunction))
                {
                    altarCount++;
                }
            }
            AddMultipleItemEvents(Mathf.Min(altarCount, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice));
        }
    }

    protected override void FinalisePickups()
    {
        // Adds three WallCrunchItems, each at a position found from the player's position by
        // FindRandomSuitableItemPos, before base.FinalisePickups runs.
        GridPos pos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y), RandomType.ItemPlacement);
        AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(WallCrunchItem)), pos);
        pos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y), RandomType.ItemPlacement);
        AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(WallCrunchItem)), pos);
        pos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y), RandomType.ItemPlacement);
        AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(WallCrunchItem)), pos);

        base.FinalisePickups();
    }
}
