/// <summary>
/// Counts the gold spent in this dungeon towards the task.
/// </summary>
public class OneDungeonSpendTaskHandler : TaskHandlerBase
{
    public OneDungeonSpendTaskHandler(TaskBase _parentTask) : base(_parentTask)
    {
        typeList.Add(typeof(SpendGoldEvent));
    }

    public virtual void ProcessGameEvent(SpendGoldEvent _event)
    {
        if (_event.amount > 0)
        {
            parentTask.CurrentNum += _event.amount;
        }
    }
}
