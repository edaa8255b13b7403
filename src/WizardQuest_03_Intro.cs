/// <summary>
/// Hidden gate quest requiring FindMysteraQuest. On completion it names WizardQuest_03, and
/// WizardQuest_02 queues this gate.
/// </summary>
public class WizardQuest_03_Intro : MultiQuestBase
{
	public WizardQuest_03_Intro()
	{
		this.requiredQuests.Add(typeof(FindMysteraQuest));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(WizardQuest_03)
		});
	}
}
