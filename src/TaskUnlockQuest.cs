/// <summary>
/// Marks the advisor tasks as unlocked: once another quest completes it, the advisor hands out
/// tasks for the runs.
/// </summary>
public class TaskUnlockQuest : QuestBase
{
    public TaskUnlockQuest()
    {
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(ResetRandomQuestEvent), new object[] { false });
        name = "TASK UNLOCK";
        description = "UNLOCKS THE ADVISOR TASKS";
    }
}
