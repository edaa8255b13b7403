/// <summary>
/// Adds one to the parent task for each PlayerWeakenEvent, regardless of the event's contents.
/// </summary>
public class GetWeakenTaskHandler: TaskHandlerBase
{
    public GetWeakenTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerWeakenEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerWeakenEvent _event)
	{
        parentTask.CurrentNum++;
	}
}
