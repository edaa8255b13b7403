/// <summary>
/// Counts each PlayerManaBurnedEvent toward the parent task only while EventManager has no
/// PlayerManaBurnedRegenHandler registered; otherwise the event adds nothing.
/// </summary>
public class GetManaBurnTaskHandler: TaskHandlerBase
{
    public GetManaBurnTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerManaBurnedEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
	{
        if (EventManager.GetHandlerByType(typeof(PlayerManaBurnedRegenHandler)) == null)
        {
            parentTask.CurrentNum++;
        }
	}
}
