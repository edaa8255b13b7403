/// <summary>
/// Hidden gate quest that lists BankQuest2 as required and, on completion, names ThiefQuest_03 in a
/// QuestQueueEvent.
/// </summary>
public class ThiefQuest_03_Intro : MultiQuestBase
{
	public ThiefQuest_03_Intro()
	{
		this.requiredQuests.Add(typeof(BankQuest2));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(ThiefQuest_03)
		});
	}
}
