/// <summary>
/// Sets up a hidden quest met by building ElfHome_lvl1; it closes FindElvesQuest without reward and
/// toasts the elf race, constructed with false.
/// </summary>
public class ElfBuildQuest1 : BuildingQuestBase {
  
	public ElfBuildQuest1() 
	{
		this.buildings.Add(typeof(ElfHome_lvl1));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[]{typeof(FindElvesQuest)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastRacePanel.CreateNew(new RaceElf(false), null)));
	}
}
