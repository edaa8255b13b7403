/// <summary>
/// Base of a task's handler: it watches the run's events and counts its task's CurrentNum up.
/// </summary>
public class TaskHandlerBase : GameEventHandler
{
    protected TaskBase parentTask;

    public TaskHandlerBase(TaskBase _parentTask)
        : base(10)
    {
        parentTask = _parentTask;
    }

    public TaskBase ParentTask
    {
        get { return parentTask; }
    }
}
