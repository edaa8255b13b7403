/// <summary>
/// Takes the place of a poisoned enemy's regen handler: instead of healing, the enemy loses a
/// point of health for each poison stack on every tile the player reveals. The next blow the
/// enemy takes pops the poison, and the regen handler kept in OldRegenHandler comes back.
/// </summary>
public class EnemyPoisonHandler : GameEventHandler
{
    protected EnemyBase enemy;
    protected GameEventHandler oldRegenHandler;
    // Health after the last poison tick; a cure event finds less when the enemy was hit since.
    protected int lastHealth;

    public GameEventHandler OldRegenHandler
    {
        get { return oldRegenHandler; }
        set { oldRegenHandler = value; }
    }

    public EnemyBase Enemy
    {
        get { return enemy; }
    }

    public EnemyPoisonHandler(EnemyBase _enemy) : base(10)
    {
        enemy = _enemy;
        lastHealth = _enemy.Health;
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyPoisonCureEvent));
    }

    public static int GetPoisonStacks(EnemyBase _enemy)
    {
        if (_enemy.Effects.CheckEffect(typeof(PoisonStackEnemyEffect)))
        {
            return ((PoisonStackEnemyEffect)_enemy.Effects.GetEffectInstance(typeof(PoisonStackEnemyEffect))).amount;
        }
        return 0;
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (!_event.regenEnemy || !enemy.IsAlive || _event.grid != enemy.ParentLevel)
            return;
        int stacks = GetPoisonStacks(enemy);
        if (stacks > 0)
        {
            enemy.TakeDamage(stacks, false);
            EventManager.AddEvent(new AnimPoisonEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.1f));
        }
        lastHealth = enemy.Health;
    }

    public virtual void ProcessGameEvent(EnemyPoisonCureEvent _event)
    {
        if (!enemy.IsAlive)
        {
            EventManager.RemoveHandler(this);
            return;
        }
        if (enemy.Health < lastHealth)
        {
            RemovePoisonHandler();
        }
        lastHealth = enemy.Health;
    }

    /// <summary>
    /// Ends the poison; a still wounded enemy gets its regen handler back.
    /// </summary>
    public void RemovePoisonHandler()
    {
        EventManager.RemoveHandler(this);
        if (enemy.Effects.CheckEffect(typeof(PoisonStackEnemyEffect)))
        {
            enemy.Effects.RemoveEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(enemy.Effects, 0, enemy));
        }

        if (enemy.RegenHandler == this)
        {
            if (enemy.IsAlive && enemy.Health < enemy.HealthMax)
            {
                if (oldRegenHandler == null)
                    oldRegenHandler = new EnemyRegenHandler(enemy);
                enemy.RegenHandler = oldRegenHandler;
                EventManager.AddHandler(oldRegenHandler);
            }
            else
            {
                enemy.RegenHandler = null;
            }
        }
    }
}
