/*
 * Sets up the final tier: upgrading is off and there is no Upgrade override. All three classes are
 * active, and it adds a glyph, a second enemy and boss type, and every extra slot.
 */
using UnityEngine;

public class ThiefDen_lvl3 : BuildingBase
{
    public ThiefDen_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "ThiefDen03";
        layerButtonName = "ThiefDen3";
        overlayCenterPoint = new Vector3(11.933333f, -16.90f, -3);

        overlayOffset_preps = new Vector3(0, 1, 0);
        spriteNum_Header = 53259;
        string image = "textures/Buildings/AdventurersGuild_lvl2";

        classTypes.Add(typeof(ClassThief));
        classTypes.Add(typeof(ClassRogue));
        classTypes.Add(typeof(ClassAssassin));

        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));

        glyphTypes.Add(typeof(PoisonGlyph));

        enemyTypes.Add(typeof(Gorgon));
        enemyTypes.Add(typeof(Bandit));
        bossTypes.Add(typeof(GorgonBoss));
        bossTypes.Add(typeof(BanditBoss));

        seriesBuildings.Add(typeof(ThiefDen_lvl0));
        seriesBuildings.Add(typeof(ThiefDen_lvl1));
        seriesBuildings.Add(typeof(ThiefDen_lvl2));

        // Unlike level 2, both earlier built flags go into flagsOn and none go into flagsOff.
        flagsOn.SetFlag((int)EGameFlags.FF_ThiefDen1_BUILT, true);
        flagsOn.SetFlag((int)EGameFlags.FF_ThiefDen2_BUILT, true);
    }

    protected override void SetupSlots()
    {
        // After the base slots, all four extras offered as upgrades at levels 1 and 2 are added;
        // no accolade event is raised here.
        base.SetupSlots();

        slots.Add(new ThiefDen_Market());
        slots.Add(new ThiefDen_BossBet());
        slots.Add(new ThiefDen_Smugglers());

        slots.Add(new ThiefDen_Bear());
        
    }
}
