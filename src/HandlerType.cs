/// <summary>
/// Priorities of kinds of handlers, cast to int: command handlers (-1) run before every handler
/// that has a priority of its own (0 and up), item handlers with the race and item handlers (5).
/// </summary>
public enum HandlerType {
    CommandHandler = -1,
    ItemHandler = 5
}
