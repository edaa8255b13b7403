/// <summary>
/// Keeps a one-dungeon quest's task in an advisor slot while the quest is current: the task is
/// put in the first free slot (or the last slot) when the quest becomes current. When a run has
/// finished the task, the quest completes (the task pays the gold).
/// </summary>
public class OneDungeonQuestHandler : QuestHandlerBase
{
    private TaskBase myTask;

    public OneDungeonQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(ResetRandomQuestEvent));

        TaskBase task = CreateTask();
        if (task == null)
            return;

        TaskBase[] tasks = InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks;
        foreach (TaskBase current in tasks)
        {
            if (current != null && current.GetType() == task.GetType())
            {
                myTask = current;
                return;
            }
        }
        myTask = task;

        int slot = tasks.Length - 1;
        for (int i = 0; i < tasks.Length; i++)
        {
            if (tasks[i] == null || tasks[i].IsEmpty)
            {
                slot = i;
                break;
            }
        }
        tasks[slot] = task;
    }

    /// <summary>
    /// Back from a run, before the finished tasks are replaced.
    /// </summary>
    public virtual void ProcessGameEvent(ResetRandomQuestEvent _event)
    {
        if (myTask != null && myTask.Complete && !parentQuest.Complete)
            EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(parentQuest.GetType()));
    }

    private TaskBase CreateTask()
    {
        if (parentQuest is OneDungeonExperienceQuest)
            return ((OneDungeonExperienceQuest)parentQuest).CreateTask();
        if (parentQuest is OneDungeonPietyQuest)
            return ((OneDungeonPietyQuest)parentQuest).CreateTask();
        if (parentQuest is OneDungeonSpendQuest)
            return ((OneDungeonSpendQuest)parentQuest).CreateTask();
        return null;
    }
}
