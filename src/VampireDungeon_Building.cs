/// <summary>
/// Puts the vampire crypt dungeon on the map at (17.2, 6) with localized text and no layer flags.
/// </summary>
public class VampireDungeon_Building : DungeonBuildingBase
{
	public VampireDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_VampireCrypt_Name");
		description = TextManager.getTextManager().GetText("Dungeon_VampireCrypt_Desc");
		dungeon = new VampireCryptDungeon();
		mapPos = new UnityEngine.Vector2(17.2f, 6f);
	}
}
