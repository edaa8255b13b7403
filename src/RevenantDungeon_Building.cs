/*
 * Configures the RevenantDungeon building with localized text, a map position, small and large
 * layer names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class RevenantDungeon_Building : DungeonBuildingBase
{
    public RevenantDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Revenant_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Revenant_Desc");



        this.dungeon = new RevenantDungeon();

        this.mapPos = new Vector2(9.2f, 4.2f);

        this.layerButtonName = "smHexxRuins";

        layerButtonName_large = "HexxRuins";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Ruins_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Ruins_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Ruins_2Star, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_HexxRuins, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_HexxRuins, true);

    }

}
