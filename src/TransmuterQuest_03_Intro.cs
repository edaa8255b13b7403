/// <summary>
/// Hidden gate quest that lists two required quests, FindTaurogQuest and TransmuterQuest_02, then
/// names TransmuterQuest_03 in a QuestQueueEvent.
/// </summary>
public class TransmuterQuest_03_Intro : MultiQuestBase
{
	public TransmuterQuest_03_Intro()
	{
		this.requiredQuests.Add(typeof(FindTaurogQuest));
		this.requiredQuests.Add(typeof(TransmuterQuest_02));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(TransmuterQuest_03)
		});
	}
}
