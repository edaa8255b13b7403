/*
 * Sets up the tutorial guild, which cannot be upgraded and offers only the tutorial fighter class.
 * It uses the same overlay centre and header sprite as level 0. It lists the four leveled guilds
 * as its series and switches on its own building flag. Its codex and destroy-animation overrides
 * are empty, so the base versions do not run for this building.
 */
using UnityEngine;

public class AdventurersGuild_Tutorial : BuildingBase {
    public AdventurersGuild_Tutorial()
        : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = false;
        upgradeCost = 150;
        name = "AdventurersGuildTutorial";

        layerButtonName = "AdvGuild0_tuts";
        overlayCenterPoint = new Vector3(9.8f, -8.533334f, -3f);
        spriteNum_Header = 53251;

        
        classTypes.Add(typeof(ClassTutorialFighter));

        // evolution
        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));

        // While this building stands, the tutorial guild layer flag is switched on.
        flagsOn.SetFlag(KingdomFlag.Building_AdvGuild0_tuts, true);
    }

    public override void ShowHelpPanel() {
        // The help button opens the help panel made for the tutorial guild.
        Help_AdventurersGuild_TutorialPanel.CreateNew();
    }

    protected override void SetupCodexEntries() {
    }
    // Destroy Building Animation
    protected override void FireDestroyAnimation() {
    }
}
