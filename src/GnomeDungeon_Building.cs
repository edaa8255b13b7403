/*
 * Configures the GnomeDungeon building with localized text, a map position, small and large layer
 * names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class GnomeDungeon_Building : DungeonBuildingBase
{
    public GnomeDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Gnome_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Gnome_Desc");

        this.dungeon = new GnomeDungeon();

        this.mapPos = new Vector2(8.0f, 10.5f);

        this.layerButtonName = "smVentureCave";
        layerButtonName_large = "VentureCave";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Ruins_1Star_Bone, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Ruins_1Star_Bone, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Ruins_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_VentureCave, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_VentureCave, true);
    }

}
