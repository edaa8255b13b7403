/// <summary>
/// Completes its quest when the Pactmaker is found in the dungeon (FindPactmakerEvent, raised by the quest's set piece).
/// </summary>
public class FindPactmakerQuestHandler03 : QuestHandlerBase
{
    public FindPactmakerQuestHandler03(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindPactmakerEvent));
    }

    public virtual void ProcessGameEvent(FindPactmakerEvent _event)
    {
        parentQuest.Complete = true;
    }
}
