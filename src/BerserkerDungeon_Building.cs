using UnityEngine;

/// <summary>
/// Info about the Ogre Camp dungeon building (On the map)
/// </summary>
public class BerserkerDungeon_Building : DungeonBuildingBase
{
	public BerserkerDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_BerserkerCamp_Name");
		description = TextManager.getTextManager().GetText("Dungeon_BerserkerCamp_Desc");

		// The building owns a new BerserkerCampDungeon instance, made when the building is
		// constructed.
		dungeon = new BerserkerCampDungeon();

		mapPos = new Vector2(16.6f, 14); 
        layerButtonName = "smBerserkerCamp";
        layerButtonName_large = "BerserkerCamp";

        //Add bits based on dungeon completion
        flagsOn.SetFlag(GameFlags.COMPLETEDUNGEONESBERSERKERC, true);
        // The same completion flag feeds flagsOn and flagsOff_large. The INCAMP flag goes to
        // flagsOn_large, and silver and gold time flags use the ES pair.
        flagsOff_large.SetFlag(GameFlags.COMPLETEDUNGEONESBERSERKERC, true);
        flagsOn_large.SetFlag(GameFlags.COMPLETEDUNGEONESBERSERKERC_INCAMP, true);
        silverFlags.SetFlag(GameFlags.COMPLETEDUNGEONESSILVERTIMEPLUS, true);
        goldFlags.SetFlag(GameFlags.COMPLETEDUNGEONESGOLDTIMEPLUS, true);
    }
}
