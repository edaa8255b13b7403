/// <summary>
/// Places the vicious Halls of Steel at (16.2, 8) with small and large layer buttons. Flag 169 is
/// set in flagsOn and flagsOff_large, 170 in flagsOn_large, and 173 and 174 in silver and gold.
/// </summary>
public class ViciousSteelHallDungeon_Building : DungeonBuildingBase
{
	public ViciousSteelHallDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_ViciousSteelHall_Name");
		description = TextManager.getTextManager().GetText("Dungeon_ViciousSteelHall_Desc");
		dungeon = new ViciousSteelHallDungeon();
		mapPos = new UnityEngine.Vector2(16.2f, 8f);
		
		layerButtonName = "smVicHallsofSteel";
		layerButtonName_large = "VicHallsofSteel";
		
		flagsOn.SetFlag(169, true);
		flagsOff_large.SetFlag(169, true);
		flagsOn_large.SetFlag(170, true);
		silverFlags.SetFlag(173, true);
		goldFlags.SetFlag(174, true);
	}
}
