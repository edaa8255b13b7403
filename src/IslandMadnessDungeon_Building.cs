/*
 * Gives IslandMadnessDungeon localized text and a map position; with no layer name, the base class
 * builds its button there.
 */
using UnityEngine;

public class IslandMadnessDungeon_Building : DungeonBuildingBase
{
    public IslandMadnessDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_IslandMadness_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_IslandMadness_Desc");

        this.dungeon = new IslandMadnessDungeon();

        this.mapPos = new Vector2(7.5f, 5.0f);
    }
}
