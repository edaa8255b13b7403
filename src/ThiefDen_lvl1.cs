/*
 * Sets up the second tier, where the first class becomes active and the next class plus Market and
 * BossBet slots are offered as upgrades; demo sessions are kept from upgrading further.
 */
using UnityEngine;

public class ThiefDen_lvl1 : BuildingBase
{
    public ThiefDen_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1000;
        name = "ThiefDen01";
        layerButtonName = "ThiefDen1";
        overlayCenterPoint = new Vector3(11.933333f, -16.90f, -3);

        spriteNum_Header = 53259;
        string image = "textures/Buildings/AdventurersGuild_lvl1";

        classTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassRogue)));

        upgradeSlots.Add(new ThiefDen_Market());
        upgradeSlots.Add(new ThiefDen_BossBet());

        seriesBuildings.Add(typeof(ThiefDen_lvl0));
        seriesBuildings.Add(typeof(ThiefDen_lvl2));
        seriesBuildings.Add(typeof(ThiefDen_lvl3));

        flagsOn.SetFlag((int)EGameFlags.FF_ThiefDen1_BUILT, true);

        // This runs after the defaults above so it overrides them: in demo mode, or for the
        // username "demo", upgrading is turned off and the cost is set out of reach.
        if (InfoCarrier.GetInfoCarrier().DemoMode || InfoCarrier.GetInfoCarrier().username == "demo")
        {
            canUpgrade = false;
            upgradeCost = 100000000;
        }
    }

    public override void Upgrade()
    {
        // Only DemoMode is checked here; when it is set, neither the base upgrade nor the level-2
        // spawn happens.
        if (!InfoCarrier.GetInfoCarrier().DemoMode)
        {
            base.Upgrade();
            EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl2)));
        }
    }
}
