/*
 * Builds the first bazaar level, which can be upgraded for 200 and plays a bazaar-specific build
 * animation with two sounds. Its shop pool sets the shop count to 3 and adds tier 0 items.
 * Upgrading clears the kingdom's shop items before queueing level 1, so level 1 can rebuild the
 * pool with its own tiers.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bazaar_lvl0 : BuildingBase {
    public Bazaar_lvl0()
        : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = true;
        upgradeCost = 200;
        name = "Bazaar00";

        layerButtonName = "Bazaar0";
        overlayCenterPoint = new Vector3(7.233333f, -14.333333f, -3f);
        spriteNum_Header = 53266;

        // button
        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        // evolution
        seriesBuildings.Add(typeof(Bazaar_lvl1));
        seriesBuildings.Add(typeof(Bazaar_lvl2));
        seriesBuildings.Add(typeof(Bazaar_lvl3));

        flagsOn.SetFlag(KingdomFlag.Building_Bazaar0, true);
    }

    public override void Upgrade() {
        base.Upgrade();

        // wipe the shop list
        KingdomManager.kingdom.ShopItems.Clear();

        // The shop list has already been emptied at this point, so the spawned level 1 starts from
        // an empty pool.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl1)));
    }

    protected override void FireBuildAnimation() {
        // The animation and sounds are skipped while a save is loading, or when the button, panel
        // or layer name is missing.
        if (!InfoCarrier.GetInfoCarrier().IsLoading
            && buildingButton != null && parentPanel != null
            && layerButtonName != null) {
            AnimBuildingBuildEvent abbe = new AnimBuildingBuildEvent(0, parentPanel,
                layerButtonName, buildingButton.LocalPosition);
            // Sets the event's bazaar flag before the event is queued.
            abbe.bazaar = true;
            EventManager.AddEvent(abbe);

            EventManager.AddEvent(new AudioCursedEvent(0));
            EventManager.AddEvent(new AudioBloodpowerEvent(0));
        }
    }

    public override void AddShopPool() {
        // The shop count is 3 at this level and 4 at level 1.
        InfoCarrier.GetInfoCarrier().ShopCount = 3;

        KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier0);
        base.AddShopPool();
    }
}
