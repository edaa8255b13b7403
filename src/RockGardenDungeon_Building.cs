/// <summary>
/// Places the Rock Garden dungeon on the map with localized text and small and large layer buttons.
/// Index 12 is set in both flagsOn and flagsOff_large, 13 in flagsOn_large, and 16 and 17 in silver
/// and gold.
/// </summary>
public class RockGardenDungeon_Building : DungeonBuildingBase
{
	public RockGardenDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_RockGarden_Name");
		description = TextManager.getTextManager().GetText("Dungeon_RockGarden_Desc");
		dungeon = new RockGardenDungeon();
		mapPos = new UnityEngine.Vector2(10.2f, 14f);
		
		layerButtonName = "smRockGarden";
		layerButtonName_large = "RockGarden";
		
		flagsOn.SetFlag(12, true);
		flagsOff_large.SetFlag(12, true);
		flagsOn_large.SetFlag(13, true);
		silverFlags.SetFlag(16, true);
		goldFlags.SetFlag(17, true);
	}
}
