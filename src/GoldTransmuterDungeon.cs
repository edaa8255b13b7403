/*
 * Configures an island-generated level with 1.4 enemy toughness, a set boss level, a Taurog-only
 * altar pool and a fixed five-glyph pool. PlaceAltars narrows the god list and then defers to the
 * base placement.
 */
using System;
using System.Collections.Generic;

public class GoldTransmuterDungeon : DungeonBuilderBase
{
    public GoldTransmuterDungeon()
        : base()
    {
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 0.5f;
        this.enemyHealthToughness = 1.4f;
        this.enemyDamageToughness = 1.4f;
        this.bossLevel = 10;
        this.bossTypeList.Add(typeof(GoldTransmuterBoss));

        this.introSongList.Clear();
        this.introSongList.Add("DragonIsleIntro_2");
        this.normalSongList.Clear();
        this.normalSongList.Add("DragonIsleLoop_2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2, 6, true, true, 0, false), new EgyptTileset(), _isRoot);
    }

    protected override void PlaceAltars()
    {
        this.godTypeList.Clear();
        // After clearing, Taurog is the only entry in godTypeList when base.PlaceAltars runs.
        this.godTypeList.Add(typeof(GodTaurog));
        base.PlaceAltars();
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        this.glyphPool = new List<Type> 
        {
                typeof(FireballGlyph),
                typeof(MightGlyph),
                typeof(WallBlastGlyph),
                typeof(PetrifyGlyph),
                typeof(SummonGlyph)
        };
        // Matches the five entries in the pool just set. AddUnlockedGlyphs is not called, so
        // unlocked glyphs are not added here.
        this.glyphNumber = 5;
    }
}
