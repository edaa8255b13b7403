/*
 * Gives IslandDungeon localized text and a map position; having no layer name, it gets a generated
 * button.
 */
using UnityEngine;

public class IslandDungeon_Building : DungeonBuildingBase
{
    public IslandDungeon_Building()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Island_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Island_Desc");

        this.dungeon = new IslandDungeon();

        this.mapPos = new Vector2(6.0f, 9.0f);

    }

}
