using System.Collections.Generic;

/// <summary>
/// What the player brings out of a dungeon: the gold total (pocket gold plus item sale values),
/// the pocket gold alone and the items carried.
/// </summary>
public struct LootData
{
    public int goldTotal;
    public int goldPocket;
    public List<InventoryItem> loot;
}
