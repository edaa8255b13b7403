/// <summary>
/// Adds one to the parent task for each PlayerDodgeEvent processed.
/// </summary>
public class DodgeTaskHandler: TaskHandlerBase
{
    public DodgeTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerDodgeEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
	{
        parentTask.CurrentNum++;
	}
}
