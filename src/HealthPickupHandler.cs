/// <summary>
/// Health boosters: each one raises the player's maximum health by HealthBoost and heals as much.
/// </summary>
public class HealthPickupHandler : GameEventHandler
{
    public const int HealthBoost = 3;

    public HealthPickupHandler() : base(3)
    {
        typeList.Add(typeof(HealthSpawnEvent));
        typeList.Add(typeof(HealthPickupEvent));
    }

    public virtual void ProcessGameEvent(HealthPickupEvent _event)
    {
        PlayerObject player = GameManager.player;
        player.HealthMax += HealthBoost;
        player.AddHealth(HealthBoost, false);
        EventManager.AddEvent(new AnimHealEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
        EventManager.AddEvent(new AudioPickupEvent(0));

        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
    }

    public virtual void ProcessGameEvent(HealthSpawnEvent _event)
    {
        HealthPickup pickup = new HealthPickup();

        // A gridX of -1 asks for a random clear position; a tile that takes no items moves the
        // pickup to a suitable one nearby.
        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(RandomType.HealthPickupPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, RandomType.HealthPickupPlacement);
        }
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;

        pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
