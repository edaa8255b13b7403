/*
 * Configures the NamtarDungeon building with localized text, a map position, small and large layer
 * names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class NamtarDungeon_Building : DungeonBuildingBase
{
    public NamtarDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Namtar_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Namtar_Desc");

        this.dungeon = new NamtarDungeon();

        this.mapPos = new Vector2(17.1f, 4.5f);

        this.layerButtonName = "smNamtarsLair";
        layerButtonName_large = "NamtarsLair";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.NamtarsLair_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.NamtarsLair_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.NamtarsLair_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_NamtarsLair, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_NamtarsLair, true);
    }

}
