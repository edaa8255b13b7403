/*
 * Sets up the map entry for the Desert Dragon dungeon. It loads the localized text, creates the
 * DesertDragonDungeon, and places it at (8, 14.5) with two layer button names. It also sets one
 * flag in each on, off and silver and gold set.
 */
using UnityEngine;

/// <summary>
/// Info to place the dragon dungeon on the map
/// </summary>
public class DesertDragonDungeon_Building : DungeonBuildingBase
{
	public DesertDragonDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DesertDragon_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DesertDragon_Desc");

		dungeon = new DesertDragonDungeon();

        mapPos = new Vector2(8f, 14.5f);
        layerButtonName = "smCursedOasis";
        layerButtonName_large = "CursedOasis";

        flagsOn.SetFlag(GameFlags.COMPLETEDUNGEONBDRAGON, true);
        flagsOff_large.SetFlag(GameFlags.COMPLETEDUNGEONBDRAGON, true);
        flagsOn_large.SetFlag(GameFlags.COMPLETEDUNGEONBDRAGON_INOASIS, true);
        silverFlags.SetFlag(GameFlags.COMPLETEDUNGEONBSILVERTIMEPLUS, true);
        goldFlags.SetFlag(GameFlags.COMPLETEDUNGEONBGOLDTIMEPLUS, true);
    }
}
