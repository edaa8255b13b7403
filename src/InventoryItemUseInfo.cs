/// <summary>
/// How an item is used: on whom (Player, Enemy), when (Combat, Instant) and how it is aimed
/// (Targeted, Ranged, GotoMenu opens a menu).
/// </summary>
[System.Flags]
public enum InventoryItemUseInfo
{
    None = 0,
    Player = 1,
    Combat = 2,
    Instant = 4,
    Targeted = 8,
    Enemy = 16,
    Ranged = 32,
    GotoMenu = 64
}
