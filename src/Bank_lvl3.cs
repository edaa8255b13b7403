/*
 * Builds the top bank level, which sets a gold allowance of 25 and a cap of 10000 when its slots
 * are set up. Its Upgrade can be repeated: it does not call the base or spawn a new building. Each
 * upgrade raises the gold cap and adds one to the allowance, up to 30, while the building stays in
 * place.
 */
using UnityEngine;

public class Bank_lvl3 : BuildingBase {
    public Bank_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = true;
        upgradeCost = 10000;
        name = "Bank03";

        layerButtonName = "Bank3";
        overlayCenterPoint = new Vector3(8.966666f, -1.0666667f, -3f);
        spriteNum_Header = 53265;

        // button
        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        // Upgrades
        seriesBuildings.Add(typeof(Bank_lvl1));
        seriesBuildings.Add(typeof(Bank_lvl2));

        // The slot shown as this building's upgrade reward carries the value 20000.
        upgradeSlots.Add(new BankSlot_GoldMax(20000));

        flagsOn.SetFlag(KingdomFlag.Building_Bank1, true);
        flagsOn.SetFlag(KingdomFlag.Building_Bank2, true);
    }

    protected override void SetupSlots() {
        base.SetupSlots();
        InfoCarrier.GetInfoCarrier().GoldAllowance = 25;
        EventManager.AddEvent(new SetKingdomGoldCapEvent(10000));
    }

    public override void Upgrade() {
        // The first upgrade from the base cap adds 10000 (10000 to 20000); every later one adds
        // 20000 (20000, 40000, 60000, and so on). Any other cap value, not only a raised one,
        // takes the +20000 branch.
        if (KingdomManager.kingdom.GoldMax == 10000) {
            EventManager.AddEvent(new SetKingdomGoldCapEvent(KingdomManager.kingdom.GoldMax + 10000));
        }
        else {
            EventManager.AddEvent(new SetKingdomGoldCapEvent(KingdomManager.kingdom.GoldMax + 20000));
        }
        // Since the base Upgrade is not called, the panel is closed and the upgrade indicator is
        // hidden here instead.
        EventManager.AddEvent(new UIClosePanelEvent(buildingPanel));
        upgradeIndicator.MoveOffScreen();


        InfoCarrier.GetInfoCarrier().GoldAllowance += 1;
        // The allowance is clamped at 30. Starting from 25, it reaches 30 on the fifth upgrade and
        // stays there.
        if (InfoCarrier.GetInfoCarrier().GoldAllowance > 30)
        {
            InfoCarrier.GetInfoCarrier().GoldAllowance = 30;
        }
    }
}
