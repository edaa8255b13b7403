/// <summary>
/// Difficulty rating of a dungeon. NotApplicable marks dungeons that have no rating.
/// </summary>
public enum Difficulty
{
    Easy,
    Normal,
    Hard,
    Vicious,
    NotApplicable
}
