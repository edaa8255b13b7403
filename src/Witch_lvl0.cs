/*
 * Sets up the first tier of the Witch series: upgrading is allowed for 200, it has no classes or
 * slots, the three later tiers are registered as its series, and a built flag is set on.
 */
using UnityEngine;

public class Witch_lvl0 : BuildingBase
{
    public Witch_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 200;
        name = "Witch00";
        layerButtonName = "Witch0";
        overlayCenterPoint = new Vector3(17.9f, -12.13333320617676f, -3);

        spriteNum_Header = 53268;
        string image = "textures/Buildings/AdventurersGuild_lvl1";
        
        seriesBuildings.Add(typeof(Witch_lvl1));
        seriesBuildings.Add(typeof(Witch_lvl2));
        seriesBuildings.Add(typeof(Witch_lvl3));

        flagsOn.SetFlag((int)EGameFlags.FF_Witch0_BUILT, true);
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // Spawns level 1 after the base upgrade.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl1)));
    }
}
