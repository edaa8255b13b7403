/*
 * Sets up the map entry for the Bridge Troll dungeon. It loads the localized name and description,
 * creates the BridgeTrollDungeon it leads to, and places it at map point (2.5, 7.5) with small and
 * large button layer names. It also sets one completion flag and its variants in the on, off and
 * silver and gold flag sets.
 */
using UnityEngine;

/// <summary>
/// Info about the Bridge Troll Player dungeon building 
/// </summary>
public class BridgeTrollDungeon_Building : DungeonBuildingBase
{
	public BridgeTrollDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_BridgeTroll_Name");
		description = TextManager.getTextManager().GetText("Dungeon_BridgeTroll_Desc");

		dungeon = new BridgeTrollDungeon();

		mapPos = new Vector2(2.5f, 7.5f);
        layerButtonName = "smHavendaleBridge";
        layerButtonName_large = "HavendaleBridge";   

        //Bits for dungeon completion
        flagsOn.SetFlag(GameFlags.COMPLETEDUNGEONEBRIDGET, true);
        flagsOff_large.SetFlag(GameFlags.COMPLETEDUNGEONEBRIDGET, true);
        flagsOn_large.SetFlag(GameFlags.COMPLETEDUNGEONEBRIDGET_INCASTLE, true);
        silverFlags.SetFlag(GameFlags.COMPLETEDUNGEONESILVERTIMEPLUS, true);
        goldFlags.SetFlag(GameFlags.COMPLETEDUNGEONEGOLDTIMEPLUS, true);
    }
}
