/// <summary>
/// Places the simple dungeon on the map with a single layer button name. It sets only flagsOn
/// (108), silver (111) and gold (112), with no large-layer entries.
/// </summary>
public class SimpleDungeon01_Building : DungeonBuildingBase
{
	public SimpleDungeon01_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Simple01_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Simple01_Desc");
		dungeon = new SimpleDungeon01();
		mapPos = new UnityEngine.Vector2(13.3f, 8f);
		
		layerButtonName = "HobblersHold";
		
		flagsOn.SetFlag(108, true);
		silverFlags.SetFlag(111, true);
		goldFlags.SetFlag(112, true);
	}
}
