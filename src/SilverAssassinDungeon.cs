/*
 * Builds on CultDungeon with a single assassin boss, no region pools and a contract item for the
 * player. Build registers a challenge reward handler and a SilverAssassinHandler after the parent
 * build. SetGlyphs drops Petrify from the inherited pool. PlaceAltars removes six gods and queues
 * two altars, or more with Church_Conjunction preparations, capped by the gods left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SilverAssassinDungeon : CultDungeon
{
    public SilverAssassinDungeon()
        : base()
    {
        this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(SilverAssassinBoss1));
        this.regionPool.Clear();
        this.secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        InventoryItem item = new AssassinContractItem_02();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        EventManager.AddHandler(new ChallengeRewardHandler());

        EventManager.AddHandler(new SilverAssassinHandler());
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();
        // Removed after base.SetGlyphs, so Petrify is absent whatever the parent pool held.
        this.glyphPool.Remove(typeof(PetrifyGlyph));
    }

    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodEarthmother));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodBinlor));
        godTypeList.Remove(typeof(GodTaurog));
        // Skipped entirely when no gods remain, so no altar is queued in that case.
        if (godTypeList.Count >= 1)
        {
            // For example, one Church_Conjunction preparation with four gods left gives Min(3, 4)
            // = 3 altars.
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
