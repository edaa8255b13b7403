/*
 * Builds the second bank level, which cannot be upgraded and swaps the level 1 building flag for
 * its own. Its slot setup raises the gold allowance to 20 and queues a kingdom gold cap of 4000.
 */
using UnityEngine;

public class Bank_lvl2 : BuildingBase
{
    public Bank_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 0;
        name = "Bank02";

        layerButtonName = "Bank2";
        overlayCenterPoint = new Vector3(8.966666f, -1.0666667f, -3f);
        spriteNum_Header = 53265;

        // button
        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        // evolution
        seriesBuildings.Add(typeof(Bank_lvl1));
        seriesBuildings.Add(typeof(Bank_lvl3));

        // Level 1's flag is switched off here, but level 3 switches both flags back on.
        flagsOff.SetFlag(KingdomFlag.Building_Bank1, true);
        flagsOn.SetFlag(KingdomFlag.Building_Bank2, true);
    }

    protected override void SetupSlots() {
        base.SetupSlots();

        InfoCarrier.GetInfoCarrier().GoldAllowance = 20;
        // The cap rises from 1500 at level 1 to 4000 here and 10000 at level 3.
        EventManager.AddEvent(new SetKingdomGoldCapEvent(4000));
    }
}
