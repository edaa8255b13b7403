/*
 * Keeps gold amounts keyed by the pickup object. GoldSpawnEvent creates a GoldPickup, settles its
 * tile, records its amount and places it. GoldPickupEvent looks up that amount, drops the entry,
 * raises EarnGoldEvent and a pickup sound, then kills the pile and removes it from the current
 * grid. A pile must be spawned here for its amount to be known.
 */
using System.Collections.Generic;

/// <summary>
/// Gold piles: placed with their amount, and added to the player's gold when stepped on.
/// </summary>
public class GoldPickupHandler : GameEventHandler
{
    protected Dictionary<PickupBase, int> amounts;

    public GoldPickupHandler() : base(3)
    {
        typeList.Add(typeof(GoldSpawnEvent));
        typeList.Add(typeof(GoldPickupEvent));
        amounts = new Dictionary<PickupBase, int>();
    }

    public virtual void ProcessGameEvent(GoldSpawnEvent _event)
    {
        GoldPickup pickup = new GoldPickup();

        // A gridX of -1 means no tile was given, so a random clear tile is taken.
        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(RandomType.GoldPickupPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        // A tile that refuses items is swapped for a suitable one found from it.
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, RandomType.GoldPickupPlacement);
        }
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;

        amounts[pickup] = _event.amount;
        pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }

    public virtual void ProcessGameEvent(GoldPickupEvent _event)
    {
        // A pile with no recorded amount, including one already paid, gives 1 gold.
        int amount = 1;
        if (amounts.ContainsKey(_event.item))
        {
            amount = amounts[_event.item];
            // Dropping the entry keeps killed piles out of the dictionary.
            amounts.Remove(_event.item);
        }

        EventManager.AddEvent(new EarnGoldEvent(GameManager.player, amount));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));

        _event.item.Kill();
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
    }
}
