/// <summary>
/// Completes a multi quest once enough of its required quests are complete; checked as quests
/// complete and when the quests are refreshed.
/// </summary>
public class MultiQuestHandler : QuestHandlerBase
{
    protected MultiQuestBase myQuest;

    public MultiQuestHandler(MultiQuestBase _parentQuest)
        : base(_parentQuest)
    {
        myQuest = _parentQuest;
        typeList.Add(typeof(QuestCompleteEvent));
        typeList.Add(typeof(MultiQuestRefreshEvent));
        typeList.Add(typeof(QuestUpdateEvent));
    }

    public virtual void ProcessGameEvent(QuestCompleteEvent _event)
    {
        Check();
    }

    public virtual void ProcessGameEvent(MultiQuestRefreshEvent _event)
    {
        Check();
    }

    public virtual void ProcessGameEvent(QuestUpdateEvent _event)
    {
        Check();
    }

    protected void Check()
    {
        if (!parentQuest.Complete && myQuest.RequirementsMet())
        {
            parentQuest.Complete = true;
            EventManager.AddEventAtEndOfQueue(new ProcessQuestsEvent());
        }
    }
}
