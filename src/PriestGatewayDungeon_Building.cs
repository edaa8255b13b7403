/*
 * Configures the PriestGatewayDungeon building with localized text, a map position, small and
 * large layer names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class PriestGatewayDungeon_Building : DungeonBuildingBase
{
    public PriestGatewayDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_PriestGate_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_PriestGate_Desc");

        this.dungeon = new PriestGatewayDungeon();

        this.mapPos = new Vector2(16.0f, 10.0f);

        this.layerButtonName = "smEastrnTundra";
        layerButtonName_large = "EastrnTundra";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Tundra_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Tundra_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Tundra_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_Tundra, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_Tundra, true);
    }

}
