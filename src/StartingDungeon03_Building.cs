/// <summary>
/// Third starting dungeon building at (13, 8) on the kingdom panel, with flags 14 to 16 in flagsOn.
/// Its Demolish queues flag 31 for the panel's layer set, followed by an update event, before
/// handing over to the base teardown.
/// </summary>
public class StartingDungeon03_Building : DungeonBuildingBase
{
	public StartingDungeon03_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		name = TextManager.getTextManager().GetText("Dungeon_Start3_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Start3_Desc");
		dungeon = new StartingDungeon03();
		mapPos = new UnityEngine.Vector2(13f, 8f);

		layerButtonName = "DungeonC";

		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;

		flagsOn.SetFlag(14, true);
		flagsOn.SetFlag(15, true);
		flagsOn.SetFlag(16, true);
	}
	
	public override void Demolish()
	{
		FlagsBase kns = new FlagsBase();
		kns.SetFlag(31, true);
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), /*includeAdaptable =*/ true));
		EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
		base.Demolish();
	}
}
