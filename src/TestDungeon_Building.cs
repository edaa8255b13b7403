/// <summary>
/// Map building whose literal name and description open a NamtarDungeon at (1, 3.5).
/// </summary>
public class TestDungeon_Building : DungeonBuildingBase
{
	public TestDungeon_Building()
	{
		name = "Test for potions";
		description = "Don't mind me, I'm just a test dungeon. La lala lala.";
		dungeon = new NamtarDungeon();
		mapPos = new UnityEngine.Vector2(1f, 3.5f);
	}
}
