/// <summary>
/// Named constants used by the kingdom's quests.
/// </summary>
public static class GameConstants
{
    public static class ItemType
    {
        // Kingdom resources brought out of a dungeon; no dungeon item carries the flag.
        public const InventoryItemType RESOURCE = InventoryItemType.Resource;
    }
}
