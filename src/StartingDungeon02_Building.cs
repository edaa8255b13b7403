/// <summary>
/// Second starting dungeon building on the kingdom panel. It uses the same flagsOn set of 14 to 16
/// as the first and adds a quest indicator offset of 1.5 units downward. On demolition it queues
/// flag 28 with includeAdaptable true, then a layer update, and then calls the base teardown.
/// </summary>
public class StartingDungeon02_Building : DungeonBuildingBase
{	
	public StartingDungeon02_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		name = TextManager.getTextManager().GetText("Dungeon_Start2_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Start2_Desc");
		dungeon = new StartingDungeon02();
		mapPos = new UnityEngine.Vector2(13f, 11f);
		questIndicatorOffset = new UnityEngine.Vector2(0f, -1.5f);
		
		layerButtonName = "DungeonB";
		
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
		
		flagsOn.SetFlag(14, true);
		flagsOn.SetFlag(15, true);
		flagsOn.SetFlag(16, true);
	}
	
	public override void Demolish()
	{
		FlagsBase kns = new FlagsBase();
		kns.SetFlag(28, true);
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), /*includeAdaptable =*/ true));
		EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
		base.Demolish();
	}
}
