/*
 * Sets up the first tier of a four-tier building series: upgrading is allowed for 150, three class
 * types are possible, one class slot is offered as an upgrade, and the other three tiers are
 * registered as its series.
 */
using UnityEngine;

public class ThiefDen_lvl0 : BuildingBase
{
    public ThiefDen_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 150;
        name = "ThiefDen00";
        layerButtonName = "ThiefDen0";
        overlayCenterPoint = new Vector3(11.933333f, -16.90f, -3);

        spriteNum_Header = 53259;
        string image = "textures/Dirt";

        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassThief)));

        
        seriesBuildings.Add(typeof(ThiefDen_lvl1));
        seriesBuildings.Add(typeof(ThiefDen_lvl2));
        seriesBuildings.Add(typeof(ThiefDen_lvl3));

        flagsOn.SetFlag((int)EGameFlags.FF_ThiefDen0_BUILT, true);
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // This spawn event is queued after the base upgrade and brings in level 1 as the next
        // tier.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl1)));
    }
}
