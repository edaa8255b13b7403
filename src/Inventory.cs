using System;
using System.Collections.Generic;

/// <summary>
/// The player's items, kept in numbered slots: ten general slots (one item each, hotkeys 1 to 0)
/// and three consumable slots that stack potions of one type. More slots can be added (a monster
/// head slot at the exit). Storage only: the item hooks are called by InventoryHandler.
/// </summary>
public class Inventory
{
    public const int GeneralSlots = 10;
    public const int ConsumableSlots = 3;

    protected PlayerObject owner;
    protected List<InventorySlot> slots;
    protected List<Type> glowingItems;

    public Inventory(PlayerObject _owner)
    {
        owner = _owner;
        slots = new List<InventorySlot>();
        glowingItems = new List<Type>();
        for (int i = 0; i < GeneralSlots; i++)
            AddSlot(new InventorySlot(this, InventoryItemType.None));
        for (int i = 0; i < ConsumableSlots; i++)
            AddSlot(new InventorySlot(this, InventoryItemType.Consumable));
    }

    public int NumSlots { get { return slots.Count; } }

    /// <summary>
    /// Item types the interface highlights (tutorial hints).
    /// </summary>
    public List<Type> GlowingItems { get { return glowingItems; } }

    public InventorySlot GetSlot(int _index)
    {
        if (_index < 0 || _index >= slots.Count)
            return null;
        return slots[_index];
    }

    /// <summary>
    /// The slot holding the item (same as GetItemSlot).
    /// </summary>
    public InventorySlot GetSlot(InventoryItem _item)
    {
        return GetItemSlot(_item);
    }

    public void AddSlot(InventorySlot _slot)
    {
        _slot.slotNumber = slots.Count;
        slots.Add(_slot);
    }

    /// <summary>
    /// A copy, so callers may add or remove items while walking it.
    /// </summary>
    public List<InventoryItem> GetAllItems()
    {
        List<InventoryItem> all = new List<InventoryItem>();
        foreach (InventorySlot slot in slots)
            all.AddRange(slot.GetAllItems());
        return all;
    }

    public InventoryItem GetItemByType(Type _type)
    {
        foreach (InventorySlot slot in slots)
        {
            foreach (InventoryItem item in slot.GetAllItems())
            {
                if (item.GetType() == _type)
                    return item;
            }
        }
        return null;
    }

    public bool HasItemType(Type _type)
    {
        return GetItemByType(_type) != null;
    }

    public InventorySlot GetItemSlot(InventoryItem _item)
    {
        foreach (InventorySlot slot in slots)
        {
            if (slot.Contains(_item))
                return slot;
        }
        return null;
    }

    /// <summary>
    /// Where an item would go: a stack of the same type first, then a free typed slot of its kind,
    /// then a free general slot.
    /// </summary>
    protected InventorySlot FindSlotFor(InventoryItem _item)
    {
        if (_item == null)
            return null;
        foreach (InventorySlot slot in slots)
        {
            if (!slot.IsEmpty && slot.Accepts(_item))
                return slot;
        }
        foreach (InventorySlot slot in slots)
        {
            if (!slot.IsGeneral && slot.IsEmpty && slot.Accepts(_item))
                return slot;
        }
        foreach (InventorySlot slot in slots)
        {
            if (slot.IsGeneral && slot.IsEmpty)
                return slot;
        }
        return null;
    }

    public bool CanAddItem(InventoryItem _item)
    {
        return FindSlotFor(_item) != null;
    }

    /// <summary>
    /// Puts the item in a slot and returns false when there is no room. _fromLocker marks an item
    /// brought from the kingdom's locker.
    /// </summary>
    public bool AddItem(InventoryItem _item, bool _fromLocker)
    {
        InventorySlot slot = FindSlotFor(_item);
        if (slot == null)
            return false;
        if (_fromLocker)
            _item.FromLocker = true;
        return slot.Add(_item);
    }

    public bool RemoveItem(InventoryItem _item)
    {
        InventorySlot slot = GetItemSlot(_item);
        if (slot == null)
            return false;
        return slot.Remove(_item);
    }

    /// <summary>
    /// True when a trophy or monster head is carried.
    /// </summary>
    public bool HasTrophy()
    {
        foreach (InventoryItem item in GetAllItems())
        {
            if ((item.ItemType & (InventoryItemType.Trophy | InventoryItemType.MonsterHead)) > 0)
                return true;
        }
        return false;
    }

    public void AddGlowingItem(Type _itemType)
    {
        if (!glowingItems.Contains(_itemType))
            glowingItems.Add(_itemType);
    }

    public void RemoveGlowingItem(Type _itemType)
    {
        glowingItems.Remove(_itemType);
    }

    public bool IsGlowing(Type _itemType)
    {
        return glowingItems.Contains(_itemType);
    }

    /// <summary>
    /// Letter key that quaffs a potion type from anywhere in the inventory: Q for health, W for
    /// mana; empty for everything else.
    /// </summary>
    public string GetHotKeyString(Type _itemType)
    {
        if (_itemType == typeof(HealthPotionItem))
            return "Q";
        if (_itemType == typeof(ManaPotionItem))
            return "W";
        return string.Empty;
    }
}
