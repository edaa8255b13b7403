/// <summary>
/// The minotaur's labyrinth: while the minotaur is still unseen, it moves to a new lair every
/// time the player gains a level.
/// </summary>
public class MinotaurDungeonHandler : GameEventHandler
{
    public MinotaurDungeonHandler() : base(10)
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
                if (enemy != null && enemy.IsAlive && enemy is MinotaurBoss && !grid.IsRevealed(x, y))
                {
                    EventManager.AddEvent(new EnemyBlinkEvent(enemy, new GridPos(-1, -1)));
                    return;
                }
            }
        }
    }
}
