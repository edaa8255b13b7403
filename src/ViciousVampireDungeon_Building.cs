/// <summary>
/// Puts the vicious vampire crypt on the map one unit left of the plain crypt, with no layer
/// buttons or flags.
/// </summary>
public class ViciousVampireDungeon_Building : DungeonBuildingBase
{
	public ViciousVampireDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_ViciousVampireCrypt_Name");
		description = TextManager.getTextManager().GetText("Dungeon_ViciousVampireCrypt_Desc");
		dungeon = new ViciousVampireCryptDungeon();
		mapPos = new UnityEngine.Vector2(16.2f, 6f);
	}
}
