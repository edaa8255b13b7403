using System.Collections.Generic;

/// <summary>
/// One place in the player's inventory. A slot of type None is a general slot that takes any one
/// item; a typed slot takes items sharing one of its kind flags. Consumable slots stack items of
/// one type up to MaxItems.
/// </summary>
public class InventorySlot
{
    public int slotNumber;

    protected Inventory inventory;
    protected InventoryItemType slotType;
    protected int maxItems;
    protected List<InventoryItem> items;

    public const int StackSize = 20;

    public InventorySlot(Inventory _inventory, InventoryItemType _slotType)
    {
        inventory = _inventory;
        slotType = _slotType;
        slotNumber = -1;
        items = new List<InventoryItem>();
        maxItems = ((_slotType & InventoryItemType.Consumable) > 0) ? StackSize : 1;
    }

    public Inventory Inventory { get { return inventory; } }
    public InventoryItemType SlotType { get { return slotType; } }
    public int MaxItems { get { return maxItems; } set { maxItems = value; } }
    public int Count { get { return items.Count; } }
    public bool IsEmpty { get { return items.Count == 0; } }
    public bool IsGeneral { get { return slotType == InventoryItemType.None; } }

    /// <summary>
    /// The first item, or null when empty.
    /// </summary>
    public InventoryItem Item
    {
        get { return items.Count > 0 ? items[0] : null; }
    }

    public List<InventoryItem> GetAllItems()
    {
        return new List<InventoryItem>(items);
    }

    public bool Contains(InventoryItem _item)
    {
        return items.Contains(_item);
    }

    /// <summary>
    /// The item fits the slot's kind (any item for a general slot) and, when the slot is in use,
    /// matches the type already held and leaves room under MaxItems.
    /// </summary>
    public bool Accepts(InventoryItem _item)
    {
        if (_item == null)
            return false;
        if (!IsGeneral && (_item.ItemType & slotType) == InventoryItemType.None)
            return false;
        if (items.Count >= maxItems)
            return false;
        if (items.Count > 0 && items[0].GetType() != _item.GetType())
            return false;
        return true;
    }

    public bool Add(InventoryItem _item)
    {
        if (!Accepts(_item))
            return false;
        items.Add(_item);
        return true;
    }

    public bool Remove(InventoryItem _item)
    {
        return items.Remove(_item);
    }
}
