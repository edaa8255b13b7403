/// <summary>
/// Tutorial building that queues a map-show event when it is constructed. It wires its button so
/// that one click sets this dungeon, the human race and the tutorial fighter class, and then starts
/// play.
/// </summary>
public class TutorialDungeon01_Building : DungeonBuildingBase
{
	public TutorialDungeon01_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
		dungeon = new TutorialDungeon01();
		mapPos = new UnityEngine.Vector2(10f, 10f);
		EventManager.AddEvent(new UIShowMapEvent());
	}
	
	protected override void SetupButtons()
	{
		// Base setup runs before the four click handlers are attached to buildingButton, in the
		// order listed.
		base.SetupButtons();
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(SetDungeonEvent), Dungeon, string.Empty, false);
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(GoPlayEvent));
	}
}
