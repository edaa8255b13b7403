/// <summary>
/// Who an effect manager belongs to; tested as flags, e.g. (AffectedEntity & Affects.Player) > 0.
/// </summary>
[System.Flags]
public enum Affects
{
    None = 0,
    Player = 1,
    Enemy = 2
}
