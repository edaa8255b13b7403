/*
 * Gives EasyHalflingDungeon localized text and a map position; with no layer name, the base class
 * builds its button there.
 */
using UnityEngine;

public class EasyHalflingDungeon_Building : DungeonBuildingBase
{
    public EasyHalflingDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasyHalfling_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasyHalfling_Desc");
        this.dungeon = new EasyHalflingDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
