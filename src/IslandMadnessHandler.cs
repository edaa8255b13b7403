/// <summary>
/// Island Madness: the nine gorgon sisters must be slain youngest first. Killing one while a
/// lower-level sister still lives drives the player mad with a curse.
/// </summary>
public class IslandMadnessHandler : GameEventHandler
{
    public IslandMadnessHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase killed = _event.enemy;
        if (!(killed is IslandGorgon) || killed.ParentLevel == null)
            return;
        GridLevel level = killed.ParentLevel;
        for (int x = 0; x < level.xBlocks; x++)
        {
            for (int y = 0; y < level.yBlocks; y++)
            {
                EnemyBase enemy = level.GetEnemy(x, y);
                if (enemy != null && enemy != killed && enemy.IsAlive && enemy is IslandGorgon && enemy.Level < killed.Level)
                {
                    EventManager.AddEvent(new PlayerCursedEvent(_event.player, killed));
                    return;
                }
            }
        }
    }
}
