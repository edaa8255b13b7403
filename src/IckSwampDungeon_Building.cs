/*
 * Configures the IckSwampDungeon building with localized text, a map position, small and large
 * layer names, and the layer, silver and gold flag sets the base class applies.
 */
using UnityEngine;

public class IckSwampDungeon_Building : DungeonBuildingBase
{
    public IckSwampDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_IckSwamp_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_IckSwamp_Desc");

        this.dungeon = new IckSwampDungeon();

        this.mapPos = new Vector2(11.2f, 4.0f);

        this.layerButtonName = "smIckSwamp";
        layerButtonName_large = "IckSwamp";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Swamp_1Star_Eye, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Swamp_1Star_Eye, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Swamp_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_Swamp, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_Swamp, true);
    }

}
