/*
 * Configures the RankedDungeon building with localized text, a map position, small and large layer
 * names, and the layer, silver and gold flag sets the base class applies.
 */
using UnityEngine;

public class RankedDungeon_Building : DungeonBuildingBase
{
    public RankedDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Ranked_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Ranked_Desc");

        this.dungeon = new RankedDungeon();

        this.mapPos = new Vector2(9.5f, 11.5f);

        this.layerButtonName = "smGrimmsGrotto";
        layerButtonName_large = "GrimmsGrotto";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Grotto_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Grotto_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Grotto_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_Grotto, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_Grotto, true);
    }

}
