/// <summary>
/// Adds the Shifting Passages dungeon building at (11.5, 15.5) with localized text and two layer
/// buttons. Flag 30 goes to flagsOn and flagsOff_large, 31 to flagsOn_large, and 34 and 35 to
/// silver and gold.
/// </summary>
public class ShiftingDungeon_Building : DungeonBuildingBase
{
	public ShiftingDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Shifting_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Shifting_Desc");
		dungeon = new ShiftingDungeon();
		mapPos = new UnityEngine.Vector2(11.5f, 15.5f);
		
		layerButtonName = "smShiftingPassages";
		layerButtonName_large = "ShiftingPassages";
		
		flagsOn.SetFlag(30, true);
		flagsOff_large.SetFlag(30, true);
		flagsOn_large.SetFlag(31, true);
		silverFlags.SetFlag(34, true);
		goldFlags.SetFlag(35, true);
	}
}
