/// <summary>
/// Namtar's domain: death does not hold here. One in five enemies slain on the main level rises
/// again as a zombie of its level.
/// </summary>
public class NamtarDungeonHandler : GameEventHandler
{
    public NamtarDungeonHandler() : base(20)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        GridLevel level = enemy.ParentLevel;
        if (level == null || !level.IsMainDungeon || enemy is EnemyBoss || enemy is Zombie || enemy is PlantBase)
            return;
        if (enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) || enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            return;
        if (Recipe.Range(0, 5, RandomType.EnemyChoice) != 0)
            return;
        EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(Zombie), enemy.Level, level, new GridPos(enemy.GridPosX, enemy.GridPosY)));
        if (level == GameManager.gridManager.CurrentGrid)
            EventManager.AddEventAtEndOfQueue(new AnimLevelUpEvent(enemy.GridPosX, enemy.GridPosY, 0.1f));
    }
}
