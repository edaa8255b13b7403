/*
 * Sets up the map entry for the Double Boss dungeon. It loads the localized text, creates the
 * DoubleBossDungeon, and places it at (14.5, 10.25) with small and large layer button names. It
 * also sets the completion, in-dungeon and silver and gold time flags.
 */
using UnityEngine;

/// <summary>
/// Info on placing Double Doom in the map
/// </summary>
public class DoubleBossDungeon_Building : DungeonBuildingBase
{
    public DoubleBossDungeon_Building() : base()
    {
        name = TextManager.getTextManager().GetText("Dungeon_DoubleBoss_Name");
        description = TextManager.getTextManager().GetText("Dungeon_DoubleBoss_Desc");

        dungeon = new DoubleBossDungeon();

        mapPos = new Vector2(14.5f, 10.25f);
        layerButtonName = "smDoubleDoom";
        layerButtonName_large = "DoubleDoom";

        flagsOn.SetFlag(GameFlags.COMPLETEDUNGEONDDOUBLEBOSS, true);
        flagsOff_large.SetFlag(GameFlags.COMPLETEDUNGEONDDOUBLEBOSS, true);
        flagsOn_large.SetFlag(GameFlags.COMPLETEDUNGEONDDOUBLEBOSS_INDUNGEON, true);
        silverFlags.SetFlag(GameFlags.COMPLETEDUNGEONDSILVERTIMEPLUS, true);
        goldFlags.SetFlag(GameFlags.COMPLETEDUNGEONDGOLDTIMEPLUS, true);
    }
}
