/// <summary>
/// The silver warlord's challenge: the warlord gains a stack of death protection every time the
/// player gains a level, so it must be faced early.
/// </summary>
public class SilverWarlordHandler : GameEventHandler
{
    public SilverWarlordHandler() : base(10)
    {
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                EnemyBase enemy = grid.GetEnemy(x, y);
                if (enemy != null && enemy.IsAlive && enemy is SilverWarlordBoss)
                    enemy.Effects.AddEffect(typeof(DeathProtectionEffect));
            }
        }
    }
}
