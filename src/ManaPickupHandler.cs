/// <summary>
/// Mana boosters: each one raises the player's maximum mana by ManaBoost and restores as much.
/// </summary>
public class ManaPickupHandler : GameEventHandler
{
    public const int ManaBoost = 1;

    public ManaPickupHandler() : base(3)
    {
        typeList.Add(typeof(ManaSpawnEvent));
        typeList.Add(typeof(ManaPickupEvent));
    }

    public virtual void ProcessGameEvent(ManaPickupEvent _event)
    {
        PlayerObject player = GameManager.player;
        player.ManaMax += ManaBoost;
        player.AddMana(ManaBoost);
        EventManager.AddEvent(new AudioPickupEvent(0));

        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
    }

    public virtual void ProcessGameEvent(ManaSpawnEvent _event)
    {
        ManaPickup pickup = new ManaPickup();

        // A gridX of -1 asks for a random clear position; a tile that takes no items moves the
        // pickup to a suitable one nearby.
        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(RandomType.ManaPickupPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, RandomType.ManaPickupPlacement);
        }
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;

        pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
