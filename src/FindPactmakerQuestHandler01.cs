/// <summary>
/// Completes its quest when the Pactmaker's first trace is found in the dungeon (FindPactmakerEvent, raised by the quest's set piece).
/// </summary>
public class FindPactmakerQuestHandler01 : QuestHandlerBase
{
    public FindPactmakerQuestHandler01(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindPactmakerEvent));
    }

    public virtual void ProcessGameEvent(FindPactmakerEvent _event)
    {
        parentQuest.Complete = true;
    }
}
