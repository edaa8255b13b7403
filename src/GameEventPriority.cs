/// <summary>
/// Named handler priorities; tutorial handlers run after the game's own handlers so they see the
/// result of each event.
/// </summary>
public enum GameEventPriority {
    Tutorial_level = 100
}
