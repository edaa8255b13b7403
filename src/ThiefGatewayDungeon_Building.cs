/// <summary>
/// Adds the southern swamp gateway dungeon building at (7.7, 5.7). Flag 121 goes to flagsOn and
/// flagsOff_large, 122 to flagsOn_large, and 125 and 126 to the silver and gold sets.
/// </summary>
public class ThiefGatewayDungeon_Building : DungeonBuildingBase
{
	public ThiefGatewayDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_ThiefGate_Name");
		description = TextManager.getTextManager().GetText("Dungeon_ThiefGate_Desc");
		dungeon = new ThiefGatewayDungeon();
		mapPos = new UnityEngine.Vector2(7.7f, 5.7f);
		
		layerButtonName = "smSouthrnSwamp";
		layerButtonName_large = "SouthrnSwamp";
		
		flagsOn.SetFlag(121, true);
		flagsOff_large.SetFlag(121, true);
		flagsOn_large.SetFlag(122, true);
		silverFlags.SetFlag(125, true);
		goldFlags.SetFlag(126, true);
	}
}
