/// <summary>
/// Adds the northern desert gateway dungeon building at (11.5, 13.5). Flag 48 goes into flagsOn and
/// flagsOff_large, 49 into flagsOn_large, and 52 and 53 into the silver and gold sets.
/// </summary>
public class WizardGatewayDungeon_Building : DungeonBuildingBase
{
	public WizardGatewayDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_WizardGate_Name");
		description = TextManager.getTextManager().GetText("Dungeon_WizardGate_Desc");
		dungeon = new WizardGatewayDungeon();
		mapPos = new UnityEngine.Vector2(11.5f, 13.5f);
		
		layerButtonName = "smNorthrnDesert";
		layerButtonName_large = "NorthernDesert";
		
		flagsOn.SetFlag(48, true);
		flagsOff_large.SetFlag(48, true);
		flagsOn_large.SetFlag(49, true);
		silverFlags.SetFlag(52, true);
		goldFlags.SetFlag(53, true);
	}
}
