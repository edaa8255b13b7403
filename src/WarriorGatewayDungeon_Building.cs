/// <summary>
/// Places the western jungle gateway dungeon at (4.7, 8) with two layer buttons. Index 66 is set in
/// flagsOn and flagsOff_large, 67 in flagsOn_large, and 70 and 71 in silver and gold.
/// </summary>
public class WarriorGatewayDungeon_Building : DungeonBuildingBase
{
	public WarriorGatewayDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_WarriorGate_Name");
		description = TextManager.getTextManager().GetText("Dungeon_WarriorGate_Desc");
		dungeon = new WarriorGatewayDungeon();
		mapPos = new UnityEngine.Vector2(4.7f, 8f);
		
		layerButtonName = "smWestrnJungle";
		layerButtonName_large = "WestrnJungle";
		
		flagsOn.SetFlag(66, true);
		flagsOff_large.SetFlag(66, true);
		flagsOn_large.SetFlag(67, true);
		silverFlags.SetFlag(70, true);
		goldFlags.SetFlag(71, true);
	}
}
