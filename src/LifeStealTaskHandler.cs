/// <summary>
/// Adds the amount stolen in each PlayerLifeStealAmountEvent to the parent task; events with a zero
/// or negative stolen amount are skipped.
/// </summary>
public class LifeStealTaskHandler: TaskHandlerBase
{
    public LifeStealTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(PlayerLifeStealAmountEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerLifeStealAmountEvent _event)
	{
        if (_event.stolen > 0)
        {
            parentTask.CurrentNum += _event.stolen;
        }
	}
}
