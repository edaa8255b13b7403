/// <summary>
/// Sets up a hidden quest over six upgraded or new buildings, including BlackSmith_lvl1 and
/// Bazaar_lvl2; its only completion event adds AdvisorTutExplainPreparationQuest, and it overrides
/// no toast.
/// </summary>
public class PrepBuildingQuest : BuildingQuestBase {
  
	public PrepBuildingQuest() 
	{
		this.buildings.Add(typeof(AdventurersGuild_lvl2));
		this.buildings.Add(typeof(ThiefDen_lvl2));
		this.buildings.Add(typeof(Church_lvl2));
		this.buildings.Add(typeof(WizardsTower_lvl2));
		this.buildings.Add(typeof(BlackSmith_lvl1));
		this.buildings.Add(typeof(Bazaar_lvl2));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]{typeof(AdvisorTutExplainPreparationQuest)});
	}
}
