/// <summary>
/// The silver transmuter's challenge: the transmuter feeds on conversion, healing by the points
/// of every item the player converts.
/// </summary>
public class SilverTransmuterHandler : GameEventHandler
{
    public SilverTransmuterHandler() : base(10)
    {
        typeList.Add(typeof(PlayerConvertItemEvent));
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        if (_event.conversionAmount <= 0)
            return;
        foreach (GridLevel level in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < level.xBlocks; x++)
            {
                for (int y = 0; y < level.yBlocks; y++)
                {
                    EnemyBase enemy = level.GetEnemy(x, y);
                    if (enemy != null && enemy.IsAlive && enemy is SilverTransmuterBoss && enemy.Health < enemy.HealthMax)
                        enemy.AddHealth(_event.conversionAmount);
                }
            }
        }
    }
}
