/// <summary>
/// Tutorial building that wires the same one-click race, class and play handlers and queues a
/// map-show event. It also lays a blank 27 by 20 sprite and a ghost button of the same size at
/// depth -3.4. Whenever its state overlay is set to anything but the map, it queues a switch back
/// to the map. It owns the sprite and the button, and destroys both before the base demolition.
/// </summary>
public class TutorialDungeonLiveFire_Building : DungeonBuildingBase
{
	/// <summary>
	/// Both the button and the sprite are created in the constructor and destroyed in Demolish.
	/// </summary>
	ButtonBase myButton;
	SpriteBase mySprite;
	
	public TutorialDungeonLiveFire_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_TutLiveFire_Name");
		description = TextManager.getTextManager().GetText("Dungeon_TutLiveFire_Desc");
		dungeon = new TutorialDungeonLiveFire();
		mapPos = new UnityEngine.Vector2(10f, 10f);
        EventManager.AddEvent(new UIShowMapEvent());

        mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(27f, 20f, false);
		mySprite.SetColor(UnityEngine.Color.black, 0f);
		mySprite.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -3.4f);
		
		myButton = GhostButton.CreateNew(27f, 20f);
		myButton.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -3.4f);
	}
	
	protected override void SetupButtons()
	{
		base.SetupButtons();
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(SetDungeonEvent), Dungeon, string.Empty, false);
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
		buildingButton.AddEvent(InputEventType.MouseClick, typeof(GoPlayEvent));
	}
    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        // Any state other than Map queues a switch back to Map, while Map itself queues nothing.
        if (kingdomStates != KingdomState.Map)
        {
            EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
        }
    }
    public override void Demolish()
	{
		myButton.Destroy();
		mySprite.Destroy();
		base.Demolish();
	}
}
