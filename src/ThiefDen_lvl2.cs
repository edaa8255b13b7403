/*
 * Sets up the third tier with two active classes and one more class plus two extra slots offered
 * as upgrades. It also has a first enemy and boss type, and its slot setup adds the extras bought
 * at level 1.
 */
using UnityEngine;

public class ThiefDen_lvl2 : BuildingBase
{
    public ThiefDen_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 2000;
        name = "ThiefDen02";
        layerButtonName = "ThiefDen2";
        overlayCenterPoint = new Vector3(11.933333f, -16.90f, -3);

        spriteNum_Header = 53259;
        string image = "textures/Buildings/AdventurersGuild_lvl2";

        classTypes.Add(typeof(ClassThief));
        classTypes.Add(typeof(ClassRogue));

        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassAssassin)));
        upgradeSlots.Add(new ThiefDen_Smugglers());
        upgradeSlots.Add(new ThiefDen_Bear());

        enemyTypes.Add(typeof(Gorgon));
        bossTypes.Add(typeof(GorgonBoss));

        seriesBuildings.Add(typeof(ThiefDen_lvl0));
        seriesBuildings.Add(typeof(ThiefDen_lvl1));
        seriesBuildings.Add(typeof(ThiefDen_lvl3));

        // The level-1 built flag goes into flagsOff while the level-2 flag goes into flagsOn, so
        // this tier swaps one flag for the other.
        flagsOff.SetFlag((int)EGameFlags.FF_ThiefDen1_BUILT, true); ;
        flagsOn.SetFlag((int)EGameFlags.FF_ThiefDen2_BUILT, true);
    }

    public override void Upgrade()
    {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl3)));
    }

    protected override void SetupSlots()
    {
        // Base slots are set up first. Then the Market and BossBet slots offered as upgrades at
        // level 1 are added, and an accolade is announced as available.
        base.SetupSlots();
        slots.Add(new ThiefDen_Market());
        slots.Add(new ThiefDen_BossBet());
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }
}
