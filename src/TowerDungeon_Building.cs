/// <summary>
/// Places the tower dungeon at (15.2, 16) with two layer buttons. Index 18 is set in flagsOn and
/// flagsOff_large, 19 in flagsOn_large, and 22 and 23 in silver and gold.
/// </summary>
public class TowerDungeon_Building : DungeonBuildingBase
{
	public TowerDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tower_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tower_Desc");
		dungeon = new TowerDungeon01();
		mapPos = new UnityEngine.Vector2(15.2f, 16f);
		
		layerButtonName = "smGaanTelet";
		layerButtonName_large = "GaanTelet";
		
		flagsOn.SetFlag(18, true);
		flagsOff_large.SetFlag(18, true);
		flagsOn_large.SetFlag(19, true);
		silverFlags.SetFlag(22, true);
		goldFlags.SetFlag(23, true);
	}
}
