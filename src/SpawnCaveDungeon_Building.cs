/// <summary>
/// Places the Magma Mines dungeon building at (2.3, 5.5) with two layer buttons. Flag 78 goes into
/// flagsOn and flagsOff_large, 79 into flagsOn_large, and 82 and 83 into silver and gold.
/// </summary>
public class SpawnCaveDungeon_Building : DungeonBuildingBase
{
	public SpawnCaveDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_SpawnCave_Name");
		description = TextManager.getTextManager().GetText("Dungeon_SpawnCave_Desc");
		dungeon = new SpawnCaveDungeon();
		mapPos = new UnityEngine.Vector2(2.3f, 5.5f);
		
		layerButtonName = "smMagmaMines";
		layerButtonName_large = "MagmaMines";
		
		flagsOn.SetFlag(78, true);
		flagsOff_large.SetFlag(78, true);
		flagsOn_large.SetFlag(79, true);
		silverFlags.SetFlag(82, true);
		goldFlags.SetFlag(83, true);
	}
}
