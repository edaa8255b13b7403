/*
 * Configures the DragonIsleDungeon building with localized text, a map position, small and large
 * layer names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class DragonIsleDungeon_Building : DungeonBuildingBase
{
    public DragonIsleDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_DragonIsle_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_DragonIsle_Desc");

        this.dungeon = new DragonIsleDungeon();

        this.mapPos = new Vector2(1.5f, 12.1f);

        this.layerButtonName = "smDragonIsles";
        layerButtonName_large = "DragonIsles";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Igloo_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Igloo_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Igloo_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_Igloo, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_Igloo, true);
    }
}
