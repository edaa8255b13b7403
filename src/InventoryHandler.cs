/// <summary>
/// Keeps the inventory: items go in and out of their slots, and the items are told
/// (AddedToInventory / RemovedFromInventory) so that what they give the player comes and goes
/// with them.
/// </summary>
public class InventoryHandler : GameEventHandler
{
    public InventoryHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryReAddItemEvent));
        typeList.Add(typeof(InventoryRemoveItemEvent));
    }

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        PlayerObject player = _event.player;
        InventoryItem item = _event.item;
        if (item == null || player.Inventory.GetItemSlot(item) != null)
            return;

        if (player.Inventory.AddItem(item, false))
        {
            item.AddedToInventory(player);
            _event.success = true;
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// The item leaves and comes back, so it gives its bonuses again as it now is; an item no
    /// longer held is simply added.
    /// </summary>
    public virtual void ProcessGameEvent(InventoryReAddItemEvent _event)
    {
        PlayerObject player = _event.player;
        InventoryItem item = _event.item;
        if (item == null)
            return;

        if (player.Inventory.GetItemSlot(item) != null)
        {
            item.RemovedFromInventory(player);
            item.AddedToInventory(player);
        }
        else if (player.Inventory.AddItem(item, item.FromLocker))
        {
            item.AddedToInventory(player);
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    public virtual void ProcessGameEvent(InventoryRemoveItemEvent _event)
    {
        PlayerObject player = _event.player != null ? _event.player : GameManager.player;
        InventoryItem item = _event.item;
        if (item == null)
            return;

        if (player.Inventory.RemoveItem(item))
        {
            item.RemovedFromInventory(player);
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }
}
