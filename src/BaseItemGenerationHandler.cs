/// <summary>
/// The item steps of building a level: generation adds the shops to the builder's item list,
/// placement puts every queued pickup on the grid.
/// </summary>
public class BaseItemGenerationHandler : GameEventHandler
{
    public BaseItemGenerationHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(ItemGenerationEvent));
        typeList.Add(typeof(ItemPlacementEvent));
    }

    public virtual void ProcessGameEvent(ItemGenerationEvent _event)
    {
        _event.parentBuilder.PlaceShops();
    }

    public virtual void ProcessGameEvent(ItemPlacementEvent _event)
    {
        _event.parentBuilder.PlacePickups();
    }
}
