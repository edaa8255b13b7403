/// <summary>
/// Steps of the goblin quest's talk in the dungeon.
/// </summary>
public enum GoblinQuestState
{
    start,
    talked,
    complete
}
