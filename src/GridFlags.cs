/// <summary>
/// Flags of a grid block. In tile patterns All matches any block and Clear matches a block that
/// is not a wall.
/// </summary>
[System.Flags]
public enum GridFlags
{
    None = 0,
    Passable = 1,
    Destructible = 2,
    Occupied = 4,
    Flyable = 8,
    Petrified = 16,
    Empty = 32,
    Bridge = 64,
    Room = 128,
    NoBase = 256,
    IsWall = 512,
    IsEnemy = 1024,
    EnterDir = 2048,
    Dirty = 4096,
    DestroyedFloor = 8192,
    Destroyable = 16384,
    Clear = 32768,
    All = 65535
}
