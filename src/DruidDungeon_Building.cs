/*
 * Gives DruidDungeon localized text and a map position; with no layer name, the base class builds
 * its button there.
 */
using UnityEngine;

public class DruidDungeon_Building : DungeonBuildingBase
{
    public DruidDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Druid_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Druid_Desc");



        this.dungeon = new DruidDungeon();

        this.mapPos = new Vector2(2.2f, 8.8f);

    }

}
