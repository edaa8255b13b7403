/// <summary>
/// Remembers the enemy last selected on the grid (selection click mode); the selection moves with
/// SelectEnemyAtPosEvent and is dropped when the enemy dies or revives.
/// </summary>
public class LastEnemySelectionHandler : GameEventHandler
{
    protected EnemyBase enemy;

    public EnemyBase Enemy
    {
        get { return enemy; }
    }

    public LastEnemySelectionHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SelectEnemyAtPosEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        enemy = null;
    }

    public virtual void ProcessGameEvent(SelectEnemyAtPosEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid != null && grid.IsEnemy(_event.pos.x, _event.pos.y))
            enemy = grid.GetEnemy(_event.pos.x, _event.pos.y);
        else
            enemy = null;
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy == enemy)
            UnselectEnemy();
    }

    public void UnselectEnemy()
    {
        enemy = null;
    }
}
