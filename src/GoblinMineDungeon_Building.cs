/*
 * Pairs the GoblinMine text with a MineDungeon and a map position; with no layer name, the base
 * class builds its button there.
 */
using UnityEngine;

public class GoblinMineDungeon_Building : DungeonBuildingBase
{
    public GoblinMineDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_GoblinMine_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_GoblinMine_Desc");



        this.dungeon = new MineDungeon();

        this.mapPos = new Vector2(11.2f, 4.0f);

    }

}
