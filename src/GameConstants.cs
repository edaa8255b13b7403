/// <summary>
/// Named constants used by the kingdom's quests.
/// </summary>
public static class GameConstants
{
    public static class ItemType
    {
        // Items brought out of a dungeon that the kingdom keeps: those the lockers take (the
        // locker tutorial starts on them).
        public const InventoryItemType RESOURCE = InventoryItemType.Lockerable;
    }
}
