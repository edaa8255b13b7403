/// <summary>
/// Adds each ExperienceEvent's bonusExperience to the parent task's count; zero or negative bonus
/// amounts are ignored.
/// </summary>
public class BonusExperienceTaskHandler: TaskHandlerBase
{
    public BonusExperienceTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(ExperienceEvent));
	}
	
	public virtual void ProcessGameEvent(ExperienceEvent _event)
	{
        if (_event.bonusExperience > 0)
        {
            parentTask.CurrentNum += _event.bonusExperience;
        }
	}
}
