/*
 * Sets up the map entry for the Cult dungeon: its localized name and description, the CultDungeon
 * it opens, map point (17.5, 12), small and large layer button names, and one flag in each on, off
 * and silver and gold flag set.
 */
using UnityEngine;

/// <summary>
/// Info for placing the Cult Dungeon on the map
/// </summary>
public class CultDungeon_Building : DungeonBuildingBase
{
	public CultDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Cult_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Cult_Desc");

		dungeon = new CultDungeon();

		mapPos = new Vector2(17.5f, 12);
        layerButtonName = "smCreeplightRuins";
        layerButtonName_large = "CreeplightRuins";

        flagsOn.SetFlag(GameFlags.COMPLETEDUNGEONESWAMPA, true);
        flagsOff_large.SetFlag(GameFlags.COMPLETEDUNGEONESWAMPA, true);
        flagsOn_large.SetFlag(GameFlags.COMPLETEDUNGEONESWAMPA_INSWAMP, true);
        silverFlags.SetFlag(GameFlags.COMPLETEDUNGEONFSILVERTIMEPLUS, true);
        goldFlags.SetFlag(GameFlags.COMPLETEDUNGEONFGOLDTIMEPLUS, true);
    }
}
