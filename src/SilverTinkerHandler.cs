/// <summary>
/// The silver tinker's challenge: the level shifts (its creatures blink away when struck) until
/// the tinker is beaten, and every item bought from the tinker's shops makes the tinker stronger
/// by a level.
/// </summary>
public class SilverTinkerHandler : GameEventHandler
{
    /// <summary>
    /// Level named by the latest ShiftingDungeonEvent; until one arrives, the first ForEachEnemy
    /// call fills it with the root dungeon's grid, which then stays.
    /// </summary>
    protected GridLevel shiftingGrid;

    public SilverTinkerHandler() : base(10)
    {
        typeList.Add(typeof(ShiftingDungeonEvent));
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(ShiftingDungeonEvent _event)
    {
        shiftingGrid = _event.grid;
        ForEachEnemy(delegate(EnemyBase enemy)
        {
            // The tinker itself is left out; unlike the changeling's shifting, plants here get
            // BlinkEffect too.
            if (!(enemy is SilverTinkerBoss) && !enemy.Effects.CheckEffect(typeof(BlinkEffect)))
                enemy.Effects.AddEffect(typeof(BlinkEffect));
        });
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        // Counts only a buy that ShopInteractionHandler has already completed on this same event;
        // any ShopPickupEvent counts, while potion shop buys do not.
        if (!_event.shop.spent)
            return;
        ForEachEnemy(delegate(EnemyBase enemy)
        {
            // Capped at 10: a living tinker at level 9 goes to 10, and one at 10 stays.
            if (enemy is SilverTinkerBoss && enemy.IsAlive && enemy.Level < 10)
                enemy.SetEnemyLevel(enemy.Level + 1);
        });
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!(_event.enemy is SilverTinkerBoss))
            return;
        ForEachEnemy(delegate(EnemyBase enemy)
        {
            // Blink is taken from every enemy, including any that had it before the shifting.
            if (enemy.Effects.CheckEffect(typeof(BlinkEffect)))
                enemy.Effects.RemoveEffect(typeof(BlinkEffect));
        });
    }

    protected void ForEachEnemy(System.Action<EnemyBase> _action)
    {
        if (shiftingGrid == null)
            shiftingGrid = GameManager.gridManager.RootDungeon.MyGrid;
        for (int x = 0; x < shiftingGrid.xBlocks; x++)
        {
            for (int y = 0; y < shiftingGrid.yBlocks; y++)
            {
                EnemyBase enemy = shiftingGrid.GetEnemy(x, y);
                if (enemy != null)
                    _action(enemy);
            }
        }
    }
}
