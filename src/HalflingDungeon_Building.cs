/*
 * Configures the HalflingDungeon building with localized text, a map position, small and large
 * layer names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class HalflingDungeon_Building : DungeonBuildingBase
{
    public HalflingDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Halfling_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Halfling_Desc");


        this.dungeon = new HalflingDungeon();

        this.mapPos = new Vector2(13.0f, 10.5f);

        this.layerButtonName = "smDenofDanger";

        layerButtonName_large = "DenofDanger";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Grove_1Star_Owl, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Grove_1Star_Owl, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Grove_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_Den, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_Den, true);

    }

}
