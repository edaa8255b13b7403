/*
 * Gives EasyMonkDungeon localized text and a map position; having no layer name, it gets a
 * generated button.
 */
using UnityEngine;

public class EasyMonkDungeon_Building : DungeonBuildingBase
{
    public EasyMonkDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasyMonk_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasyMonk_Desc");
        this.dungeon = new EasyMonkDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
