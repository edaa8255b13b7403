/// <summary>
/// Steps of the halfling quest's talk in the dungeon.
/// </summary>
public enum HalflingQuestState
{
    start,
    talked,
    complete
}
