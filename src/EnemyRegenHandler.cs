/// <summary>
/// A wounded enemy heals by its level for every tile the player reveals on its level. EnemyBase
/// adds this handler after damage and drops it again at full health.
/// </summary>
public class EnemyRegenHandler : GameEventHandler
{
    protected EnemyBase enemy;

    public EnemyBase Enemy
    {
        get { return enemy; }
    }

    public EnemyRegenHandler(EnemyBase _enemy) : base(10)
    {
        enemy = _enemy;
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (!_event.regenEnemy || !enemy.IsAlive || _event.grid != enemy.ParentLevel)
            return;
        if (enemy.Health < enemy.HealthMax)
        {
            enemy.AddHealth(enemy.Level);
        }
    }
}
