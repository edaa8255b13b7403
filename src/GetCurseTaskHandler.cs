/// <summary>
/// Adds one to the parent task for each PlayerCursedEvent, without checking the event's contents.
/// </summary>
public class GetCurseTaskHandler: TaskHandlerBase
{
    public GetCurseTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerCursedEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerCursedEvent _event)
	{
        parentTask.CurrentNum++;
	}
}
