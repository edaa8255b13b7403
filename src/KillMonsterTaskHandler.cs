using System;

/// <summary>
/// Counts an enemy death toward the parent task only when the enemy's exact runtime type equals the
/// task's target type, so subclasses do not match.
/// </summary>
public class KillMonsterTaskHandler: TaskHandlerBase
{
    public KillMonsterTaskHandler(TaskBase _parentTask): base(_parentTask)
    {
		typeList.Add(typeof(EnemyDeathEvent));
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
        if(_event.enemy.GetType() == parentTask.TargetType.Type)
        {
            parentTask.CurrentNum++;
        }
	}
}
