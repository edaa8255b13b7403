/*
 * Configures the NagaCityDungeon building with localized text, a map position, small and large
 * layer names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class NagaCityDungeon_Building : DungeonBuildingBase
{
    public NagaCityDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_NagaCity_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_NagaCity_Desc");

        this.dungeon = new NagaCityDungeon();

        this.mapPos = new Vector2(14.0f, 3.0f);

        this.layerButtonName = "smNagaCity";
        layerButtonName_large = "NagaCity";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.NagaCity_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.NagaCity_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.NagaCity_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_NagaCity, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_NagaCity, true);
    }

}
