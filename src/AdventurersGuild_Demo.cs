/*
 * Defines a fixed guild building that cannot be upgraded and creates its own clickable text button
 * on the kingdom panel, instead of naming a layer button as the leveled guilds do. The constructor
 * fills the base building's lists: current and possible classes, one glyph, the item kinds it
 * deals in, and its enemy and boss types. Its slot setup adds nothing beyond the base.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventurersGuild_Demo : BuildingBase
{
    public AdventurersGuild_Demo()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "AdventurersGuild03";

        string sprLocation = "textures/Buildings/AdventurersGuild_lvl2";

        // The outline points for a clickable plane, in panel units. They are listed in order
        // around the shape so that CreateClockwisePlane can join them into a mesh.
        List<Vector3> verts = new List<Vector3>();
        verts.Add(new Vector3(0.1f, 0.6f, 0f));
        verts.Add(new Vector3(0.1f, 1.7f, 0f));
        verts.Add(new Vector3(1f, 2.3f, 0f));
        verts.Add(new Vector3(1f, 2.5f, 0f));
        verts.Add(new Vector3(1.5f, 2.4f, 0f));
        verts.Add(new Vector3(2.5f, 2.8f, 0f));
        verts.Add(new Vector3(3f, 2f, 0f));
        verts.Add(new Vector3(3f, 1f, 0f));
        verts.Add(new Vector3(1.1f, 0f, 0f));
        Mesh meshButton = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(verts);

        buildingButton = TextButton.CreateNew(7, 1, TextManager.getTextManager().GetText("AdventurersGuild_Name03"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(1f, 17f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip03");
        // A click raises a UIShowBuildingPanelEvent that carries this building, so the event
        // handler knows which panel to open.
        buildingButton.AddEvent(InputEventType.MouseClick, typeof(UIShowBuildingPanelEvent), this);

        classTypes.Add(typeof(ClassFighter));
        classTypes.Add(typeof(ClassBerserker));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));

        glyphTypes.Add(typeof(DeathProtectionGlyph));

        // This is a bit mask of item kinds. The level 2 guild tests loot against the same kind of
        // mask with a bitwise AND.
        salesInteractionTypes = InventoryItemType.Lockerable;

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        enemyTypes.Add(typeof(Wraith));
        enemyTypes.Add(typeof(GooBlob));

        bossTypes.Add(typeof(MeatManBoss));
        bossTypes.Add(typeof(ZombieBoss));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));
        bossTypes.Add(typeof(WraithBoss));
        bossTypes.Add(typeof(GooBlobBoss));

    }

    protected override void SetupSlots()
    {
        base.SetupSlots();
    }

}
