/// <summary>
/// Counts the piety gained in this dungeon towards the task; boon costs and losses do not count.
/// </summary>
public class OneDungeonPietyTaskHandler : TaskHandlerBase
{
    public OneDungeonPietyTaskHandler(TaskBase _parentTask) : base(_parentTask)
    {
        typeList.Add(typeof(PlayerPietyEvent));
    }

    public virtual void ProcessGameEvent(PlayerPietyEvent _event)
    {
        if (_event.pietyChange > 0)
        {
            parentTask.CurrentNum += _event.pietyChange;
        }
    }
}
