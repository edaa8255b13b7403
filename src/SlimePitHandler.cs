/// <summary>
/// The slime pit: slimes leave a pool of acid where they die.
/// </summary>
public class SlimePitHandler : GameEventHandler
{
    public SlimePitHandler() : base(20)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (!(enemy is GooBlob || enemy is SlimeBlob || enemy is SlimeZombie) || enemy.ParentLevel == null)
            return;
        EventManager.AddEvent(new AcidBloodSpawnEvent(enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY)));
    }
}
