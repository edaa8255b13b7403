/*
 * Configures the MinotaurDungeon building with localized text, a map position, small and large
 * layer names, and the layer, silver and gold flag sets that the base class applies.
 */
using UnityEngine;

public class MinotaurDungeon_Building : DungeonBuildingBase
{
    public MinotaurDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Minotaur_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Minotaur_Desc");

        this.dungeon = new MinotaurDungeon();

        this.mapPos = new Vector2(3.5f, 11.2f);

        this.layerButtonName = "smLabyrinth";

        layerButtonName_large = "Labyrinth";

        this.flagsOn.SetFlag(LDBQuestLayerFlags.Labrinth_1Star, true);

        // This set holds the small layer's flag, so the first-run switch to the large layer clears
        // the small art.
        this.flagsOff_large.SetFlag(LDBQuestLayerFlags.Labrinth_1Star, true);
        this.flagsOn_large.SetFlag(LDBQuestLayerFlags.Labrinth_Complete, true);

        this.silverFlags.SetFlag(LDBQuestLayerFlags.Map_2Star_Labrinth, true);
        this.goldFlags.SetFlag(LDBQuestLayerFlags.Map_3Star_Labrinth, true);
    }

}
