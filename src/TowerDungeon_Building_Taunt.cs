/// <summary>
/// Second building for the same tower dungeon type and map position. It has its own description,
/// the GTTease layer button and only flag 175.
/// </summary>
public class TowerDungeon_Building_Taunt : DungeonBuildingBase
{
	public TowerDungeon_Building_Taunt()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tower_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tower_Taunt_Desc");
		dungeon = new TowerDungeon01();
		mapPos = new UnityEngine.Vector2(15.2f, 16f);
		
		layerButtonName = "GTTease";
		
		flagsOn.SetFlag(175, true);
	}
}
