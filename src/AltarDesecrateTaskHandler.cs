/// <summary>
/// Counts AltarSmashEvent occurrences toward the parent task, adding one per event with no
/// conditions.
/// </summary>
public class AltarDesecrateTaskHandler: TaskHandlerBase
{
    public AltarDesecrateTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(AltarSmashEvent));
	}
	
	public virtual void ProcessGameEvent(AltarSmashEvent _event)
	{
        parentTask.CurrentNum++;
	}
}
