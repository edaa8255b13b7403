/// <summary>
/// Tutorial building on the kingdom panel that sets layer flag 2 with includeAdaptable true as soon
/// as it is constructed. When demolished, it sends the same flag with false. Its button gets the
/// same four click handlers as the first tutorial building and is set to glow.
/// </summary>
public class TutorialDungeon02_Building : DungeonBuildingBase
{
	public TutorialDungeon02_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tut2_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut2_Desc");
		dungeon = new TutorialDungeon02();
		mapPos = new UnityEngine.Vector2(10f, 10f);
		
		layerButtonName = "firstTut";
		
		toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
		
		FlagsBase kns = new FlagsBase();
		kns.SetFlag(2, true);
		// The flag event and the layer update are queued from the constructor itself, not from a
		// later setup step.
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), /*includeAdaptable =*/ true));
		EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
	}
	
	protected override void SetupButtons()
	{
		base.SetupButtons();
		// The handlers and the glow are added only when the base setup left a button in place.
		if (buildingButton != null)
		{
			buildingButton.AddEvent(InputEventType.MouseClick, typeof(SetDungeonEvent), Dungeon, string.Empty, false);
			// The labels here are literal strings, not the text lookups used by the other tutorial
			// buildings.
			buildingButton.AddEvent(InputEventType.MouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), "Human");
			buildingButton.AddEvent(InputEventType.MouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), "Fighter");
			buildingButton.AddEvent(InputEventType.MouseClick, typeof(GoPlayEvent));
			
			buildingButton.SetGlow(true);
		}
	}
	
	public override void Demolish()
	{
		FlagsBase kns = new FlagsBase();
		kns.SetFlag(2, true);
		// This is the same flag as in the constructor, but with the adaptable argument false.
		EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(kns), false));
		EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
		base.Demolish();
	}
}
