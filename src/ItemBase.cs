/// <summary>
/// Holds item kind numbers outside InventoryItemType, tested against an item's ItemType as ints.
/// </summary>
public static class ItemBase
{
    public enum ItemType
    {
        // Gold carried as an item; above every InventoryItemType flag, so no dungeon item has it.
        GOLD = 1 << 20
    }
}
