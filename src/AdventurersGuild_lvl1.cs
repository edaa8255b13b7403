/*
 * Builds guild level 1, which offers the fighter class, adds its first enemy and boss sets, and
 * switches on pistol crit. Its upgrade slots list a berserker slot and a meta locker slot. Demo
 * sessions are blocked from upgrading twice: once at construction, through canUpgrade and the
 * cost, and again inside Upgrade.
 */
using UnityEngine;

public class AdventurersGuild_lvl1 : BuildingBase
{
    public AdventurersGuild_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1000;
        name = "AdventurersGuild01";

        layerButtonName = "AdvGuild1";
        overlayCenterPoint = new Vector3(9.866667f, -8.966666f, -3f);
        overlayOffset_preps = new Vector3(2f, -1.5f, 0f);
        spriteNum_Header = 53251;

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl1";

        classTypes.Add(typeof(ClassFighter));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        // These are the slots this level's upgrade is shown to unlock. The berserker slot matches
        // the class that level 2 adds to classTypes.
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassBerserker)));
        upgradeSlots.Add(new LockerSlot_meta());

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));

        // evolution
        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        flagsOn.SetFlag(KingdomFlag.Class_PistolCrit, true);

        // This applies in demo mode or when the session username is "demo". The upgrade is
        // switched off and the cost is pushed far out of reach as a second barrier.
        if (InfoCarrier.GetInfoCarrier().DemoMode || InfoCarrier.GetInfoCarrier().username == "demo") {
            canUpgrade = false;
            upgradeCost = 100000000;
        }
    }

    public override void Upgrade() {
        // The DemoMode test is repeated at upgrade time. When it is set, the call does nothing at
        // all: there is no base upgrade and no level 2 spawn.
        if (!InfoCarrier.GetInfoCarrier().DemoMode) {
            base.Upgrade();
            EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
        }
    }
}
