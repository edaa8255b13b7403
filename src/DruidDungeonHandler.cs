/// <summary>
/// The druid's forest takes back its dead: a plant grows where each enemy falls on the main level.
/// </summary>
public class DruidDungeonHandler : GameEventHandler
{
    public DruidDungeonHandler() : base(20)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        GridLevel level = enemy.ParentLevel;
        if (level == null || !level.IsMainDungeon || enemy is PlantBase || enemy is EnemyBoss)
            return;
        if (enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        if (level.IsEnemy(enemy.GridPosX, enemy.GridPosY) || level.HasPickups(enemy.GridPosX, enemy.GridPosY))
            return;
        EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(Plant), 11, level, new GridPos(enemy.GridPosX, enemy.GridPosY)));
    }
}
