/// <summary>
/// Counts the experience gained in this dungeon towards the task.
/// </summary>
public class OneDungeonExperienceTaskHandler : TaskHandlerBase
{
    public OneDungeonExperienceTaskHandler(TaskBase _parentTask) : base(_parentTask)
    {
        typeList.Add(typeof(ExperienceEvent));
    }

    public virtual void ProcessGameEvent(ExperienceEvent _event)
    {
        if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        if (_event.experience > 0)
        {
            parentTask.CurrentNum += _event.experience;
        }
    }
}
