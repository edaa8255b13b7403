/// <summary>
/// Kind of damage a player or enemy deals by default.
/// </summary>
public enum DamageTypeEnum
{
    Physical,
    Magical
}
