/// <summary>
/// Counts each PlayerPoisonedEvent toward the parent task only while EventManager has no
/// PlayerPoisonedRegenHandler registered; otherwise the event adds nothing.
/// </summary>
public class GetPoisonTaskHandler: TaskHandlerBase
{
    public GetPoisonTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerPoisonedEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
	{
        if (EventManager.GetHandlerByType(typeof(PlayerPoisonedRegenHandler)) == null)
        {
            parentTask.CurrentNum++;
        }
	}
}
