/// <summary>
/// Tutorial building on the kingdom panel at (13, 9.5). Unlike the starting dungeons, which set 14
/// to 16, it sets flags 14 and 16 in flagsOn and flag 15 in flagsOff.
/// </summary>
public class TutorialDungeon04_Building : DungeonBuildingBase
{
	public TutorialDungeon04_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tut4_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut4_Desc");
		dungeon = new TutorialDungeon04();
		mapPos = new UnityEngine.Vector2(13f, 9.5f);
		
		layerButtonName = "Tutorial4";
		
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;

		flagsOn.SetFlag(14, true);
		flagsOn.SetFlag(16, true);
		flagsOff.SetFlag(15, true);
	}
}
