/*
 * Builds a non-upgradable demo bank that uses a text button labelled with the witch name strings
 * and sets BankSlot_DemoGold as its current prep. It refreshes the interface panels at the end of
 * construction. Its slot setup adds one generic building slot tied to the witch antidote type. Its
 * shop pool adds the tier 1 items before the base pool logic runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bank_Demo : BuildingBase
{
    public Bank_Demo()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 200;
        name = "Witch01";

        // button
        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        buildingButton = TextButton.CreateNew(7, 1, TextManager.getTextManager().GetText("Witch_Name01"));
        // This sets a world-space position, unlike the other buildings, which set a local position
        // after being added to the parent panel.
        buildingButton.transform.position = new Vector3(12, 24, -1);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip01");

        // overlay
        currentPrep = new BankSlot_DemoGold();

        // The panels are refreshed after the new building's state has been set, so the change
        // shows at once.
        KingdomManager.interfaceManager.RefreshPanels();
    }

    protected override void SetupSlots() {
        base.SetupSlots();

        slots.Add(new BuildingSlot());
        // slotTypes gets one entry, matching the single slot added just above.
        slotTypes.Add(typeof(Witch_Antidote));
    }

    public override void AddShopPool() {
        // The tier 1 items are appended first, so the base pool logic sees them.
        KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
        base.AddShopPool();
    }

}
