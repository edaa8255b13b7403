/*
 * Reuses the RockGardenDungeon build with four boss types, its own seven-type enemy roster and no
 * region pools. Build registers a GoldWarlordHandler bound to this grid after the parent build.
 * FinalisePickups removes the RockGardenHandler from the event manager once the base pickup pass
 * has finished. PlaceEnemies resets the boss and enemy lists just before normal placement.
 * PlaceAltars strips six gods and queues altars scaled by Church_Conjunction preparations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GoldWarlordDungeon : RockGardenDungeon
{
    public GoldWarlordDungeon()
        : base()
    {
        this.trophyDrops = false;
        this.enemyHealthToughness = 1.0f;
        this.enemyDamageToughness = 1.0f;
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 0.5f;
        this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(GoldWarlordBoss));
        this.bossTypeList.Add(typeof(GoldWarlordBoss01));
        this.bossTypeList.Add(typeof(GoldWarlordBoss02));
        this.bossTypeList.Add(typeof(GoldWarlordBoss03));
        this.regionPool.Clear();
        this.secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        EventManager.AddHandler(new GoldWarlordHandler(this.myGrid));
    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();
        // The lookup by type happens only after base.FinalisePickups has completed.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RockGardenHandler)));
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Replaces the pool base.SetGlyphs built; unlocked glyphs are then added to this fixed
        // list.
        this.glyphPool = new List<Type> 
        {
                typeof(FireballGlyph),
                typeof(WallBlastGlyph),
                typeof(FirstStrikeGlyph),
                typeof(KnockBackGlyph),
                typeof(PetrifyGlyph),
                typeof(MightGlyph),
                typeof(SummonGlyph),
                typeof(RevealGlyph),
                typeof(SwapGlyph)
        };
        this.AddUnlockedGlyphs();
        this.glyphPriority = 2;
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Rebuilding the same four boss types here discards any change made to bossTypeList since
        // construction.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldWarlordBoss));
        bossTypeList.Add(typeof(GoldWarlordBoss01));
        bossTypeList.Add(typeof(GoldWarlordBoss02));
        bossTypeList.Add(typeof(GoldWarlordBoss03));
        // The roster is set at enemy placement rather than in Build, so it takes effect after the
        // level already exists.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(DragonSpawn));
        this.enemyTypeList.Add(typeof(GooBlob));
        this.enemyTypeList.Add(typeof(Wraith));
        this.enemyTypeList.Add(typeof(RockTroll));
        this.enemyTypeList.Add(typeof(AcidHornPlant));
        this.enemyTypeList.Add(typeof(ManaBurnHornPlant));
        this.enemyTypeList.Add(typeof(PoisonHornPlant));
        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTaurog));
        godTypeList.Remove(typeof(GodBinlor));
        if (godTypeList.Count >= 1)
        {
            // Two altars by default plus one per Church_Conjunction preparation. With two such
            // entries and five gods left, this gives Min(4, 5) = 4 altars.
            int counter = 2;
            foreach (BuildingSlot build in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (build.GetType() == typeof(Church_Conjunction))
                {
                    counter++;
                }
            }
            AddMultipleItemEvents(Mathf.Min(counter, godTypeList.Count), typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice) });
        }
    }
}
