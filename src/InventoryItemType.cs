/// <summary>
/// Kind flags of an inventory item. No item carries Resource: the kingdom's resources brought out of
/// a dungeon are the Lockerable items (GameConstants.ItemType.RESOURCE).
/// </summary>
[System.Flags]
public enum InventoryItemType
{
    None = 0,
    Physical = 1,
    Magical = 2,
    Usable = 4,
    Consumable = 8,
    Stackable = 16,
    Lockerable = 32,
    Quest = 64,
    EnchantedItem = 128,
    MonsterHead = 256,
    Trophy = 512,
    MonsterTrophy = 1024,
    Cursed = 2048,
    Resource = 4096
}
