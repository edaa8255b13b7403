/// <summary>
/// Dragon Isle: the young dragons grow with the player. Every level the player gains, each
/// dragon spawn on the isle's main level grows a level too (up to the boss level).
/// </summary>
public class DragonIsleHandler : GameEventHandler
{
    public DragonIsleHandler() : base(10)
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
                if (enemy != null && enemy.IsAlive && enemy is DragonSpawn && !(enemy is EnemyBoss) && enemy.Level < 10)
                {
                    enemy.SetEnemyLevel(enemy.Level + 1);
                    if (grid == GameManager.gridManager.CurrentGrid && grid.IsRevealed(x, y))
                        EventManager.AddEvent(new AnimLevelUpEvent(x, y, 0.1f));
                }
            }
        }
    }
}
