using System.Collections.Generic;

/// <summary>
/// What lies on the tile the player steps on: loose items go to the inventory, interactions show
/// their panel, and every other pickup raises its pickupEventType with itself. Also places loose
/// items and boss heads, and counts the heads for the trophy panel: a head can only be sold until
/// the dungeon is won (trophyExit), and then the last unsold one can only be taken.
/// </summary>
public class PickupHandler : GameEventHandler
{
    public bool trophyExit;
    public int trophySold;
    public int trophySpawned;

    public PickupHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PickupEvent));
        typeList.Add(typeof(PickupRefreshEvent));
        typeList.Add(typeof(ItemSpawnEvent));
        typeList.Add(typeof(ItemPickupEvent));
        typeList.Add(typeof(TrophySellEvent));
        typeList.Add(typeof(DungeonVictoryEvent));

        trophyExit = false;
        trophySold = 0;
        trophySpawned = 0;
    }

    public virtual void ProcessGameEvent(PickupEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_event.xGridPos, _event.yGridPos) || !grid.HasPickups(_event.xGridPos, _event.yGridPos))
            return;

        // A copy, since the pickup events take pickups off the tile.
        List<PickupBase> pickups = new List<PickupBase>(grid.GetPickupList(_event.xGridPos, _event.yGridPos));
        foreach (PickupBase pickup in pickups)
        {
            if (pickup == null || !pickup.IsAlive)
                continue;

            if (pickup is ItemPickup)
            {
                EventManager.AddEvent(new ItemPickupEvent(((ItemPickup)pickup).item, pickup));
            }
            else if (pickup is PickupInteraction)
            {
                InfoPanelBase panel = ((PickupInteraction)pickup).CreateInfoPanel();
                if (panel != null)
                {
                    GameManager.interfaceManager.PanelStack.AddPanel(panel, true);
                }
            }
            else if (pickup.pickupEventType != null)
            {
                GameEvent pickupEvent = (GameEvent)InstanceBuilder.Build(pickup.pickupEventType, new object[] { pickup });
                if (pickupEvent != null)
                {
                    EventManager.AddEvent(pickupEvent);
                }
            }
        }
    }

    /// <summary>
    /// Something new landed under the player; the panels of the tile are built again by the
    /// PickupEvent that follows.
    /// </summary>
    public virtual void ProcessGameEvent(PickupRefreshEvent _event)
    {
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
    }

    public virtual void ProcessGameEvent(ItemSpawnEvent _event)
    {
        if (_event.item == null || _event.parentLevel == null)
            return;

        if (_event.gridX == -1)
        {
            GridPos randomPos = _event.parentLevel.GetRandomClearGridPos(RandomType.PickupPlacement);
            _event.gridX = randomPos.x;
            _event.gridY = randomPos.y;
        }
        GridPos spawnPos = new GridPos(_event.gridX, _event.gridY);
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
        {
            spawnPos = _event.parentLevel.FindRandomSuitableItemPos(spawnPos, RandomType.PickupPlacement);
        }
        _event.gridX = spawnPos.x;
        _event.gridY = spawnPos.y;

        PickupBase pickup;
        if ((_event.item.ItemType & InventoryItemType.MonsterHead) > 0)
        {
            pickup = new MonsterHeadInteraction(_event.item);
            trophySpawned++;
        }
        else
        {
            pickup = new ItemPickup(_event.item);
        }
        pickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }

    /// <summary>
    /// The item goes into the inventory when there is room (a head gets a slot of its own);
    /// otherwise it stays on the floor.
    /// </summary>
    public virtual void ProcessGameEvent(ItemPickupEvent _event)
    {
        PlayerObject player = GameManager.player;
        InventoryItem item = _event.item;
        if (item == null)
            return;

        if ((item.ItemType & InventoryItemType.MonsterHead) > 0 && !player.Inventory.CanAddItem(item))
        {
            player.Inventory.AddSlot(new InventorySlot(player.Inventory, InventoryItemType.MonsterHead));
        }

        if (!player.Inventory.CanAddItem(item))
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return;
        }

        EventManager.AddEvent(new InventoryAddItemEvent(player, item));
        EventManager.AddEvent(new AudioPickupItemEvent(0.01f, false, false));
        if (_event.pickup != null)
        {
            RemovePickup(_event.pickup);
            GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
        }
    }

    public virtual void ProcessGameEvent(TrophySellEvent _event)
    {
        MonsterHeadInteraction head = _event.interaction;
        if (head == null || !head.IsAlive)
            return;

        int value = head.item.Value;
        if (head.item is MonsterHeadItem)
        {
            value = ((MonsterHeadItem)head.item).CalcValue();
        }
        EventManager.AddEvent(new EarnGoldEvent(GameManager.player, value));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
        trophySold++;
        RemovePickup(head);
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        trophyExit = true;
    }

    protected void RemovePickup(PickupBase _pickup)
    {
        GridLevel level = _pickup.ParentLevel != null ? _pickup.ParentLevel : GameManager.gridManager.CurrentGrid;
        level.RemovePickup(_pickup.gridX, _pickup.gridY, _pickup);
        _pickup.Kill();
    }
}
