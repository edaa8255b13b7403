/*
 * Builds the second bazaar level, which starts out unable to upgrade. On each overlay state change
 * it becomes upgradable once BazaarQuest3 is complete, before the base overlay runs. Its shop pool
 * sets the shop count to 4 and adds tier 1 items plus the quest item pool. Upgrading queues level
 * 2.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Bazaar_lvl1 : BuildingBase
{
    public Bazaar_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel) {
        // This starts as false. SetStateOverlay switches it on after the quest and never switches
        // it back off.
        canUpgrade = false;
        upgradeCost = 600;
        name = "Bazaar01";

        layerButtonName = "Bazaar1";
        overlayCenterPoint = new Vector3(7.1f, -14.933333f, -3f);
        spriteNum_Header = 53266;

        // button
        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        // evolution
        seriesBuildings.Add(typeof(Bazaar_lvl0));
        seriesBuildings.Add(typeof(Bazaar_lvl2));
        seriesBuildings.Add(typeof(Bazaar_lvl3));

        flagsOn.SetFlag(KingdomFlag.Building_Bazaar1, true);
        // The level 2 bazaar flag is switched off while this level is active.
        flagsOff.SetFlag(KingdomFlag.Building_Bazaar2, true);
    }

    protected override void SetupSlots() {
        base.SetupSlots();
    }

    public override void AddShopPool() {
        InfoCarrier.GetInfoCarrier().ShopCount = 4;

        KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
        // Quest items join the pool at this level, after the tier 1 items.
        KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
        base.AddShopPool();
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl2)));
    }

    public override void SetStateOverlay(KingdomState kingdomStates) {
        // This check runs before the base call, so the overlay built by the base already reflects
        // whether upgrading is allowed.
        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(BazaarQuest3))) {
            canUpgrade = true;
        }
        base.SetStateOverlay(kingdomStates);
    }

}
