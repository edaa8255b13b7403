/// <summary>
/// Sets up a hidden building quest met by a church of any level; it queues EasyPriestQuest,
/// ChurchQuest2 and VetoSlotMultiQuest_Church, and toasts the priest class with no info panels.
/// </summary>
public class ChurchQuest1 : BuildingQuestBase {
  
	public ChurchQuest1() 
	{
		this.buildings.Add(typeof(Church_lvl1));
		this.buildings.Add(typeof(Church_lvl2));
		this.buildings.Add(typeof(Church_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(EasyPriestQuest)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(ChurchQuest2)});
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]{typeof(VetoSlotMultiQuest_Church)});
	}
  
	public override void DoCompletionToast()
	{
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassPriest(), null)));
	}
}
