/*
 * Builds the final guild level, which cannot be upgraded. It offers all three guild classes, the
 * death protection glyph and Lockerable sales, and keeps both crit flags on. It has the widest
 * enemy list and adds the GooBlob boss. Slot setup adds six empty locker slots after the base
 * slots.
 */
using UnityEngine;

public class AdventurersGuild_lvl3 : BuildingBase
{
    public AdventurersGuild_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "AdventurersGuild03";

        layerButtonName = "AdvGuild3";
        overlayCenterPoint = new Vector3(9.866667f, -8.966666f, -3f);
        overlayOffset_preps = new Vector3(2f, -1.5f, 0f);
        spriteNum_Header = 53251;

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl2";

        classTypes.Add(typeof(ClassFighter));
        classTypes.Add(typeof(ClassBerserker));
        classTypes.Add(typeof(ClassWarlord));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        glyphTypes.Add(typeof(DeathProtectionGlyph));

        salesInteractionTypes = InventoryItemType.Lockerable;

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        enemyTypes.Add(typeof(Wraith));
        enemyTypes.Add(typeof(GooBlob));

        // Unlike the demo guild, this level does not list MeatManBoss.
        bossTypes.Add(typeof(ZombieBoss));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));
        bossTypes.Add(typeof(WraithBoss));
        bossTypes.Add(typeof(GooBlobBoss));

        // evolution
        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        flagsOn.SetFlag(KingdomFlag.Class_PistolCrit, true);
        flagsOn.SetFlag(KingdomFlag.Class_RifleCrit, true);
    }

    protected override void SetupSlots() {
        base.SetupSlots();
        // Six plain lockers with no starting item, twice the count at level 2.
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
    }
}
