/// <summary>
/// Takes a concealed enemy's marker away once its tile is fully revealed, or when the enemy
/// leaves the tile.
/// </summary>
public class GenericEnemyIndicatorRevealHandler : GameEventHandler
{
    protected GenericEnemyIndicator indicator;
    protected bool killed;

    public GenericEnemyIndicatorRevealHandler(GenericEnemyIndicator _indicator)
    {
        indicator = _indicator;
        killed = false;
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyRemoveIndicatorEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            KillIndicator();
        }
    }

    /// <summary>
    /// The event carries no level, so a marker on the current level's tile is taken.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyRemoveIndicatorEvent _event)
    {
        if (_event.pos.x == indicator.GridPosX && _event.pos.y == indicator.GridPosY && indicator.ParentLevel == GameManager.gridManager.CurrentGrid)
        {
            KillIndicator();
        }
    }

    protected void KillIndicator()
    {
        if (!killed)
        {
            killed = true;
            indicator.Kill();
        }
    }
}
