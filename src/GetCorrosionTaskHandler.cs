/// <summary>
/// Adds one to the parent task for each PlayerCorrosionEvent, without checking the event's
/// contents.
/// </summary>
public class GetCorrosionTaskHandler: TaskHandlerBase
{
    public GetCorrosionTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerCorrosionEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerCorrosionEvent _event)
	{
        parentTask.CurrentNum++;
	}
}
