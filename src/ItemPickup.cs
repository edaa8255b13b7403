/// <summary>
/// An inventory item lying loose on the floor (spawned items, drops). Stepping on it offers it
/// to the inventory through ItemPickupEvent (PickupHandler).
/// </summary>
public class ItemPickup : PickupBase
{
    public InventoryItem item;

    public ItemPickup(InventoryItem _item)
        : base()
    {
        item = _item;
        SetGraphic(_item.CreateSprite(1f, 1f));
    }
}
