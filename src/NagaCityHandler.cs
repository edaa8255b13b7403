/// <summary>
/// The naga city: its illusions are the prince's. When the prince falls, every illusory naga
/// left in the city fades away.
/// </summary>
public class NagaCityHandler : GameEventHandler
{
    public NagaCityHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!(_event.enemy is NagaPrinceBoss01))
            return;
        foreach (GridLevel level in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < level.xBlocks; x++)
            {
                for (int y = 0; y < level.yBlocks; y++)
                {
                    EnemyBase enemy = level.GetEnemy(x, y);
                    if (enemy != null && enemy.IsAlive && enemy is IllusionNaga)
                    {
                        if (level == GameManager.gridManager.CurrentGrid)
                            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(x, y), 0.01f));
                        EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
                    }
                }
            }
        }
    }
}
