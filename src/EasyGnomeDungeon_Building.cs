/*
 * Gives EasyGnomeDungeon localized text and a map position; having no layer name, it gets a
 * generated button.
 */
using UnityEngine;

public class EasyGnomeDungeon_Building : DungeonBuildingBase
{
    public EasyGnomeDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasyGnome_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasyGnome_Desc");
        this.dungeon = new EasyGnomeDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
