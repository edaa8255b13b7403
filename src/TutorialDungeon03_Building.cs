/// <summary>
/// Tutorial building on the kingdom panel whose only custom behavior is its demolition. That queues
/// two layer flag events and one update before the base teardown.
/// </summary>
public class TutorialDungeon03_Building : DungeonBuildingBase
{
	public TutorialDungeon03_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tut3_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut3_Desc");
		dungeon = new TutorialDungeon03();
		mapPos = new UnityEngine.Vector2(8.5f, 9.5f);
		
		layerButtonName = "Tutorial3";
		
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
	}
	
	public override void Demolish()
	{
		// Flags 14 and 15 are sent with includeAdaptable true. kns is then cleared, so the second
		// event carries only flag 16, sent with false.
		FlagsBase kns = new FlagsBase();
		kns.SetFlag(14, true);
		kns.SetFlag(15, true);
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), /*includeAdaptable =*/ true));
		kns.ClearFlags();
		kns.SetFlag(16, true);
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), /*includeAdaptable =*/ false));
		EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
		base.Demolish();
	}
}
