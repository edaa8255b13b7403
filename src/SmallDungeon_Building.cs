/// <summary>
/// Puts the small dungeon on the map with localized text and a position, but sets no layer buttons
/// or flags.
/// </summary>
public class SmallDungeon_Building : DungeonBuildingBase
{
	public SmallDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Small_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Small_Desc");
		dungeon = new SmallDungeon();
		mapPos = new UnityEngine.Vector2(10f, 6.5f);
	}
}
