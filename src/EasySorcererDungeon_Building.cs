/*
 * Gives EasySorcererDungeon localized text and a map position; with no layer name, the base class
 * builds its button there.
 */
using UnityEngine;

public class EasySorcererDungeon_Building : DungeonBuildingBase
{
    public EasySorcererDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Desc");
        this.dungeon = new EasySorcererDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
