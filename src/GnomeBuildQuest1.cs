/// <summary>
/// Sets up a hidden quest met by building GnomeHome_lvl1; completion adds GnomePuzzles through
/// AddPuzzleEvent and toasts the gnome race.
/// </summary>
public class GnomeBuildQuest1 : BuildingQuestBase {
  
	public GnomeBuildQuest1() 
	{
		this.buildings.Add(typeof(GnomeHome_lvl1));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(AddPuzzleEvent), new object[]{typeof(GnomePuzzles)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceGnome(false), null)));
	}
}
