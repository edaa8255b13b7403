/*
 * Sets up the map entry for the Demonic Library dungeon. It loads the localized text, creates the
 * DemonLibraryDungeon, and places it at (10.2, 16) with two layer button names. It also sets the
 * completion, in-library and silver and gold time flags.
 */
using UnityEngine;

/// <summary>
/// Bits for placing the Demonic Library in the map 
/// </summary>
public class DemonLibraryDungeon_Building : DungeonBuildingBase
{
	public DemonLibraryDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DemonLibrary_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DemonLibrary_Desc");

		dungeon = new DemonLibraryDungeon();

		mapPos = new Vector2(10.2f, 16f);
        layerButtonName = "smDemonicLibrary";
        layerButtonName_large = "DemonicLibrary";

        flagsOn.SetFlag(GameFlags.COMPLETEDUNGEONSDEMONLIBRARY, true);
        flagsOff_large.SetFlag(GameFlags.COMPLETEDUNGEONSDEMONLIBRARY, true);
        flagsOn_large.SetFlag(GameFlags.COMPLETEDUNGEONSDEMONLIBRARY_INLIBRARY, true);
        silverFlags.SetFlag(GameFlags.COMPLETEDUNGEONASILVERTIMEPLUS, true);
        goldFlags.SetFlag(GameFlags.COMPLETEDUNGEONAGOLDTIMEPLUS, true);
    }
}
