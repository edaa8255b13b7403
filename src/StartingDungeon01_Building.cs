/// <summary>
/// Starting dungeon building that is bound to the kingdom panel and the kingdom's building group,
/// and sets flags 14, 15 and 16 in flagsOn. On demolition it queues flag 25 for the panel's layer
/// set, followed by a layer update, before the base teardown.
/// </summary>
public class StartingDungeon01_Building : DungeonBuildingBase
{	
	public StartingDungeon01_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		name = TextManager.getTextManager().GetText("Dungeon_Start1_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Start1_Desc");
		dungeon = new StartingDungeon01();
		mapPos = new UnityEngine.Vector2(8f, 9f);
		
		layerButtonName = "DungeonA";
		
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
		
		flagsOn.SetFlag(14, true);
		flagsOn.SetFlag(15, true);
		flagsOn.SetFlag(16, true);
	}
	
	public override void Demolish()
	{
		FlagsBase kns = new FlagsBase();
		kns.SetFlag(25, true);
		// The flag event is queued before the update event, and both are queued before
		// base.Demolish runs.
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), /*includeAdaptable =*/ true));
		EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
		base.Demolish();
	}
}
