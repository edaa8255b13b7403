/// <summary>
/// Hidden gate quest requiring WizardGatewayQuest01. On completion it names WarlordQuest_03, and
/// WarlordQuest_02 queues this gate.
/// </summary>
public class WarlordQuest_03_Intro : MultiQuestBase
{
	public WarlordQuest_03_Intro()
	{
		this.requiredQuests.Add(typeof(WizardGatewayQuest01));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(WarlordQuest_03)
		});
	}
}
