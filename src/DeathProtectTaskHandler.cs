/// <summary>
/// Adds one to the parent task's count every time a DeathProtectionRemoveEvent is processed.
/// </summary>
public class DeathProtectTaskHandler: TaskHandlerBase
{
    public DeathProtectTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(DeathProtectionRemoveEvent));
	}
	
	public virtual void ProcessGameEvent(DeathProtectionRemoveEvent _event)
	{
        parentTask.CurrentNum++;
	}
}
