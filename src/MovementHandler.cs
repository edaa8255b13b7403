/// <summary>
/// Moves the player: the player is placed on the target tile of the current grid, the unrevealed
/// tiles of the 3x3 around it are revealed (each reveal regenerates), and whatever lies on the
/// tile is picked up.
/// </summary>
public class MovementHandler : GameEventHandler
{
    protected PlayerObject player;

    public MovementHandler(PlayerObject _player) : base((int)HandlerType.CommandHandler)
    {
        player = _player;
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(MoveNearEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_event.xGridPos, _event.yGridPos))
            return;

        player.moveToGridPos(_event.xGridPos, _event.yGridPos);

        for (int x = _event.xGridPos - 1; x <= _event.xGridPos + 1; x++)
        {
            for (int y = _event.yGridPos - 1; y <= _event.yGridPos + 1; y++)
            {
                if (grid.InBounds(x, y) && !grid.IsRevealed(x, y))
                {
                    EventManager.AddEvent(new RevealEvent(grid, x, y));
                }
            }
        }

        EventManager.AddEvent(new PickupEvent(_event.xGridPos, _event.yGridPos));
    }

    /// <summary>
    /// Walks to the end of the path towards the tile (next to it when it holds an enemy).
    /// </summary>
    public virtual void ProcessGameEvent(MoveNearEvent _event)
    {
        GameManager.interfaceManager.pathManager.GeneratePath(_event.xGridPos, _event.yGridPos);
        if (GameManager.interfaceManager.pathManager.IsValid)
        {
            GridPos destination = GameManager.interfaceManager.pathManager.CurrentDestination;
            EventManager.AddEvent(new MoveEvent(destination.x, destination.y));
        }
    }
}
