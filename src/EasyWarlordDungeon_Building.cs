/*
 * Gives EasyWarlordDungeon localized text and a map position; with no layer name, the base class
 * builds its button there.
 */
using UnityEngine;

public class EasyWarlordDungeon_Building : DungeonBuildingBase
{
    public EasyWarlordDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Desc");
        this.dungeon = new EasyWarlordDungeon();
        this.mapPos = new Vector2(13.3f, 8.0f);
    }
}
