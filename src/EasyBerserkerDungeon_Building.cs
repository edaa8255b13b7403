/*
 * Gives EasyBerserkerDungeon localized text and a map position; with no layer name, the base class
 * builds its button there.
 */
using UnityEngine;

public class EasyBerserkerDungeon_Building : DungeonBuildingBase
{
    public EasyBerserkerDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Desc");
        this.dungeon = new EasyBerserkerDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
