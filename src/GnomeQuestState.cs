/// <summary>
/// Steps of the gnome quest's talk in the dungeon.
/// </summary>
public enum GnomeQuestState
{
    start,
    talked,
    complete
}
