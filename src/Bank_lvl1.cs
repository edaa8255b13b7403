/*
 * Builds the first bank level, which cannot be upgraded and switches on its building flag. Its
 * slot setup sets the gold allowance to 15 and queues a kingdom gold cap of 1500. These values are
 * overwritten by the higher bank levels in their own slot setup.
 */
using UnityEngine;

public class Bank_lvl1 : BuildingBase
{
    public Bank_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 0;
        name = "Bank01";

        layerButtonName = "Bank1";
        overlayCenterPoint = new Vector3(8.966666f, -1.0666667f, -3f);
        spriteNum_Header = 53265;

        // button
        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        // evolution
        seriesBuildings.Add(typeof(Bank_lvl2));
        seriesBuildings.Add(typeof(Bank_lvl3));

        flagsOn.SetFlag(KingdomFlag.Building_Bank1, true);
    }

    protected override void SetupSlots() {
        base.SetupSlots();


        // The allowance rises with each bank level: 15 here, 20 at level 2 and 25 at level 3.
        InfoCarrier.GetInfoCarrier().GoldAllowance = 15;
        EventManager.AddEvent(new SetKingdomGoldCapEvent(1500));
    }

    public override void AddShopPool() {
        base.AddShopPool();
    }
}
