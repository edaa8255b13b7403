/// <summary>
/// Hidden gate quest requiring ThiefGatewayQuest01. On completion it names WarlordQuest_02, and
/// EasyWarlordQuest queues this gate.
/// </summary>
public class WarlordQuest_02_Intro : MultiQuestBase
{
	public WarlordQuest_02_Intro()
	{
		this.requiredQuests.Add(typeof(ThiefGatewayQuest01));
		this.active = true;
		this.hidden = true;
		this.AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(WarlordQuest_02)
		});
	}
}
