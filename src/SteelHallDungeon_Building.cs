/// <summary>
/// Puts the Halls of Steel dungeon at (17.5, 8) with two layer buttons. Flag 163 is set in flagsOn
/// and flagsOff_large, 164 in flagsOn_large, and 167 and 168 in silver and gold.
/// </summary>
public class SteelHallDungeon_Building : DungeonBuildingBase
{
	public SteelHallDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_SteelHall_Name");
		description = TextManager.getTextManager().GetText("Dungeon_SteelHall_Desc");
		dungeon = new SteelHallDungeon();
		mapPos = new UnityEngine.Vector2(17.5f, 8f);
		
		layerButtonName = "smHallsofSteel";
		layerButtonName_large = "HallsofSteel";
		
		flagsOn.SetFlag(163, true);
		flagsOff_large.SetFlag(163, true);
		flagsOn_large.SetFlag(164, true);
		silverFlags.SetFlag(167, true);
		goldFlags.SetFlag(168, true);
	}
}
