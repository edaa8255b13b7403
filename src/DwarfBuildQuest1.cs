/// <summary>
/// Sets up a hidden quest met by building DwarfHome_lvl1; it closes FindDwarvesQuest without reward
/// and toasts the dwarf race, constructed with false.
/// </summary>
public class DwarfBuildQuest1 : BuildingQuestBase {
  
	public DwarfBuildQuest1() 
	{
		this.buildings.Add(typeof(DwarfHome_lvl1));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(FindDwarvesQuest)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceDwarf(false), null)));
	}
}
