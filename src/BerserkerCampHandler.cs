/// <summary>
/// The berserker camp: everything that lives in the camp goes berserk when badly hurt.
/// </summary>
public class BerserkerCampHandler : GameEventHandler
{
    protected GridLevel campGrid;

    public BerserkerCampHandler(GridLevel _campGrid) : base(10)
    {
        campGrid = _campGrid;
        typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.parentLevel != campGrid || !campGrid.IsEnemy(_event.gridX, _event.gridY))
            return;
        EnemyBase enemy = campGrid.GetEnemy(_event.gridX, _event.gridY);
        if (!enemy.Effects.CheckEffect(typeof(BerserkerEffect)) && !enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
        {
            enemy.Effects.AddEffect(typeof(BerserkerEffect));
        }
    }
}
