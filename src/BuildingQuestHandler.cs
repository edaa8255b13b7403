/// <summary>
/// Completes a building quest once its buildings stand; checked as buildings are raised.
/// </summary>
public class BuildingQuestHandler : QuestHandlerBase
{
    /// <summary>
    /// Completes the parent quest the first time its buildings test passes, checking again on each
    /// building spawn, quest update and multi-quest refresh, and then queues a quest-processing
    /// pass.
    /// </summary>
    protected BuildingQuestBase myQuest;

    public BuildingQuestHandler(BuildingQuestBase _parentQuest)
        : base(_parentQuest)
    {
        myQuest = _parentQuest;
        typeList.Add(typeof(BuildingSpawnEvent));
        typeList.Add(typeof(QuestUpdateEvent));
        typeList.Add(typeof(MultiQuestRefreshEvent));
    }

    public virtual void ProcessGameEvent(BuildingSpawnEvent _event)
    {
        Check();
    }

    public virtual void ProcessGameEvent(QuestUpdateEvent _event)
    {
        Check();
    }

    public virtual void ProcessGameEvent(MultiQuestRefreshEvent _event)
    {
        Check();
    }

    protected void Check()
    {
        // Checking Complete first means later events queue no further ProcessQuestsEvent once the
        // quest is done.
        if (!parentQuest.Complete && myQuest.BuildingsBuilt())
        {
            parentQuest.Complete = true;
            EventManager.AddEventAtEndOfQueue(new ProcessQuestsEvent());
        }
    }
}
