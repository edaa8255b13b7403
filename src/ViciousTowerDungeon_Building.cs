/// <summary>
/// Adds the vicious tower dungeon building at (16.7, 17) with two layer buttons. Flag 24 goes to
/// flagsOn and flagsOff_large, 25 to flagsOn_large, and 28 and 29 to silver and gold.
/// </summary>
public class ViciousTowerDungeon_Building : DungeonBuildingBase
{
	public ViciousTowerDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_ViciousTower_Name");
		description = TextManager.getTextManager().GetText("Dungeon_ViciousTower_Desc");
		dungeon = new ViciousTowerDungeon01();
		mapPos = new UnityEngine.Vector2(16.7f, 17f);
		
		layerButtonName = "smVicGaanTelet";
		layerButtonName_large = "VicGaanTelet";
		
		flagsOn.SetFlag(24, true);
		flagsOff_large.SetFlag(24, true);
		flagsOn_large.SetFlag(25, true);
		silverFlags.SetFlag(28, true);
		goldFlags.SetFlag(29, true);
	}
}
