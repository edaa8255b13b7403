/// <summary>
/// Completes its quest when the Earthmother's altar is found in the dungeon (FindEarthmotherEvent, raised by the quest's set piece).
/// </summary>
public class FindEarthmotherQuestHandler : QuestHandlerBase
{
    public FindEarthmotherQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(FindEarthmotherEvent));
    }

    public virtual void ProcessGameEvent(FindEarthmotherEvent _event)
    {
        parentQuest.Complete = true;
    }
}
