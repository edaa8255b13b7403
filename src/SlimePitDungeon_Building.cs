/// <summary>
/// Puts the Slime Pit dungeon at (8.2, 3) with small and large layer buttons. Flag 157 is set in
/// flagsOn and flagsOff_large, 158 in flagsOn_large, and 161 and 162 in silver and gold.
/// </summary>
public class SlimePitDungeon_Building : DungeonBuildingBase
{
	public SlimePitDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_SlimePit_Name");
		description = TextManager.getTextManager().GetText("Dungeon_SlimePit_Desc");
		dungeon = new SlimePitDungeon();
		mapPos = new UnityEngine.Vector2(8.2f, 3f);
		
		layerButtonName = "smSlimePit";
		layerButtonName_large = "SlimePit";
		
		flagsOn.SetFlag(157, true);
		flagsOff_large.SetFlag(157, true);
		flagsOn_large.SetFlag(158, true);
		silverFlags.SetFlag(161, true);
		goldFlags.SetFlag(162, true);
	}
}
