/// <summary>
/// A dead enemy drops what it carried on its tile. Runs after the command handlers, which may
/// still change the drop.
/// </summary>
public class EnemyDropHandler : GameEventHandler
{
    public EnemyDropHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (enemy.DropItem == null || enemy.ParentLevel == null)
            return;
        EventManager.AddEvent(new ItemSpawnEvent(enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY), enemy.DropItem));
        enemy.DropItem = null;
    }
}
