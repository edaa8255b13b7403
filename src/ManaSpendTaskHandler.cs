/// <summary>
/// Adds each successful spend's manaCost to the parent task's count, skipping events whose cost is
/// zero or negative.
/// </summary>
public class ManaSpendTaskHandler: TaskHandlerBase
{
    public ManaSpendTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(SpendManaSuccessEvent));
	}
	
	public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
        if (_event.manaCost > 0)
        {
            parentTask.CurrentNum += _event.manaCost;
        }
	}
}
