/// <summary>
/// Sets up a hidden quest met by building GoblinHome_lvl1; it registers no completion events and
/// only toasts the goblin race.
/// </summary>
public class GoblinBuildQuest1 : BuildingQuestBase {
  
	public GoblinBuildQuest1() 
	{
		this.buildings.Add(typeof(GoblinHome_lvl1));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceGoblin(false), null)));
	}
}
