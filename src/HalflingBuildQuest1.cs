/// <summary>
/// Sets up a hidden quest met by building HalflingHome_lvl1; completion adds HalflingPuzzles
/// through AddPuzzleEvent and toasts the halfling race.
/// </summary>
public class HalflingBuildQuest1 : BuildingQuestBase {
  
	public HalflingBuildQuest1() 
	{
		this.buildings.Add(typeof(HalflingHome_lvl1));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{typeof(HalflingPuzzles)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceHalfling(false), null)));
	}
}
