using UnityEngine;

/// <summary>
/// Bits for placing the Deep Swamp dungeon
/// </summary>
public class DeepSwampDungeon_Building : DungeonBuildingBase
{
    public DeepSwampDungeon_Building() : base()
    {
        name = TextManager.getTextManager().GetText("Dungeon_DeepSwamp_Name");
        description = TextManager.getTextManager().GetText("Dungeon_DeepSwamp_Desc");

        // Only the name, description, dungeon and map position are set here. No layer buttons or
        // completion flags are assigned.
        dungeon = new DeepSwampDungeon();

        mapPos = new Vector2(12.2f, 2);
    }
}
