/*
 * Gives EasyRogueDungeon localized text and a map position; having no layer name, it gets a
 * generated button.
 */
using UnityEngine;

public class EasyRogueDungeon_Building : DungeonBuildingBase
{
    public EasyRogueDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Desc");
        this.dungeon = new EasyRogueDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
