/*
 * Gives OasisDungeon localized text and a map position; having no layer name, it gets a generated
 * button.
 */
using UnityEngine;

public class OasisDungeon_Building : DungeonBuildingBase
{
    public OasisDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Oasis_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Oasis_Desc");

        this.dungeon = new OasisDungeon();

        this.mapPos = new Vector2(12.2f, 14.5f);
    }
}
