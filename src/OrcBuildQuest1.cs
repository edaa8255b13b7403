/// <summary>
/// Sets up a hidden quest met by building OrcHome_lvl1, with no completion events, that only toasts
/// the orc race.
/// </summary>
public class OrcBuildQuest1 : BuildingQuestBase {
  
	public OrcBuildQuest1() 
	{
		this.buildings.Add(typeof(OrcHome_lvl1));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceOrc(false), null)));
	}
}
