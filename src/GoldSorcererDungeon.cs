/*
 * Configures a dungeon with 1.4 enemy toughness, a five-type enemy roster, a symmetric generated
 * level and a challenge reward handler. SetGlyphs replaces the pool with nine fixed types and then
 * adds unlocked ones. PlaceAltars strips six gods from the inherited list. It queues a number of
 * altars that rises with the Church_Conjunction preparations, capped by the gods left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GoldSorcererDungeon : DungeonBuilderBase
{
    public GoldSorcererDungeon()
        : base()
    {
        this.enemyLowerBound = 0.5f;
        this.enemyUpperBound = 0.6f;
        this.enemyHealthToughness = 1.4f;
        this.enemyDamageToughness = 1.4f;
        this.bossTypeList.Add(typeof(GoldSorcererBoss));

        this.introSongList.Clear();
        this.introSongList.Add("DesertIntro2");
        this.normalSongList.Clear();
        this.normalSongList.Add("DesertLoop2");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // The roster is swapped before BuildLevel, so the level is built with these five enemy
        // types.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(Djinn));
        this.enemyTypeList.Add(typeof(Golem));
        this.enemyTypeList.Add(typeof(SorcererBlade));
        this.enemyTypeList.Add(typeof(SilverSorcererGooBlob));
        this.enemyTypeList.Add(typeof(Imp));

        base.BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 2, 3, false, false), new EgyptDeepTileset(), _isRoot);

        EventManager.AddHandler(new ChallengeRewardHandler());
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Overwrites whatever pool base.SetGlyphs produced before AddUnlockedGlyphs runs.
        this.glyphPool = new List<Type> 
        {
                typeof(FireballGlyph),
                typeof(KnockBackGlyph),
                typeof(WallBlastGlyph),
                typeof(MightGlyph),
                typeof(FirstStrikeGlyph),
                typeof(PetrifyGlyph),
                typeof(SummonGlyph),
                typeof(RevealGlyph),
                typeof(SwapGlyph)
        };
        this.AddUnlockedGlyphs();
        this.glyphPriority = 2;
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodTaurog));

        if (godTypeList.Count >= 1)
        {
            // Starts at two and gains one for each Church_Conjunction entry in Preparations. For
            // example, one such entry with two gods left gives Min(3, 2) = 2 altars.
            int counter = 2;
            foreach (BuildingSlot build in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (build.GetType() == typeof(Church_Conjunction))
                {
                    counter++;
                }
            }
            // ToArray takes a snapshot of the remaining god types at this point for the Chooser.
            AddMultipleItemEvents(Mathf.Min(counter, godTypeList.Count), typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false, RandomType.AltarChoice) });
        }
    }
}
