/// <summary>
/// The mine: knocking down a wall of the main level turns up a nugget of gold one time in four.
/// </summary>
public class MineDungeonHandler : GameEventHandler
{
    public MineDungeonHandler() : base(10)
    {
        typeList.Add(typeof(WallRemoveEvent));
    }

    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        if (_event.grid == null || !_event.grid.IsMainDungeon)
            return;
        if (Recipe.Range(0, 4, RandomType.GoldPickupAmount) == 0)
        {
            EventManager.AddEvent(new GoldSpawnEvent(_event.grid, _event.pos, 1));
        }
    }
}
