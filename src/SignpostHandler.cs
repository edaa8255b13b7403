/// <summary>
/// Places signposts; standing on one shows its text (SignpostPanel).
/// </summary>
public class SignpostHandler : GameEventHandler
{
    public SignpostHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SignpostSpawnEvent));
    }

    public virtual void ProcessGameEvent(SignpostSpawnEvent _event)
    {
        SignpostInteraction signpost = new SignpostInteraction(_event.parentLevel, _event.text);

        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(RandomType.ItemPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, RandomType.ItemPlacement);
        }
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;

        signpost.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
