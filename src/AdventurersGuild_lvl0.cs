/*
 * Builds the first guild level, which can be upgraded for 150 and has no active classes yet. It
 * shows fighter, berserker and warlord as possible classes and lists a fighter class slot among
 * its upgrade slots. Opening its panel clears the button glow. Upgrading runs the base upgrade and
 * then queues a spawn of level 1.
 */
using UnityEngine;

public class AdventurersGuild_lvl0 : BuildingBase
{
    public AdventurersGuild_lvl0()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 150;
        name = "AdventurersGuild00";

        layerButtonName = "AdvGuild0_fast";
        overlayCenterPoint = new Vector3(9.8f, -8.533334f, -3f);
        spriteNum_Header = 53251;

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassFighter)));

        // evolution
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        // Marks both crit flags to be switched off at this level. Level 1 turns pistol crit on,
        // level 2 turns rifle crit on, and level 3 keeps both on.
        flagsOff.SetFlag(KingdomFlag.Class_PistolCrit, true);
        flagsOff.SetFlag(KingdomFlag.Class_RifleCrit, true);
    }

    protected override void SetupButtons() {
        base.SetupButtons();
    }

    public override void ShowBuildingPanel(bool _dontToggle = false) {
        base.ShowBuildingPanel(_dontToggle);
        // This runs after the base call, so the attention glow is cleared once the panel has been
        // shown.
        buildingButton.SetGlow(false);
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl1)));
    }
}
