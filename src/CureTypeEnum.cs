/// <summary>
/// What cured the player's poison, carried by PlayerPoisonCureEvent.
/// </summary>
public enum CureTypeEnum
{
    Unknown,
    LevelUp,
    SpiderPotion
}
