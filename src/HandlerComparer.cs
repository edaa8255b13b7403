using System.Collections.Generic;

/// <summary>
/// Orders the handlers of one event type: the lower priority runs first, so command handlers (-1)
/// change an event before the pickup and race handlers read it, and panels (1000) show the result
/// last.
/// </summary>
public class HandlerComparer : IComparer<GameEventHandler>
{
    public int Compare(GameEventHandler _a, GameEventHandler _b)
    {
        if (_a == _b)
            return 0;
        if (_a == null)
            return -1;
        if (_b == null)
            return 1;
        return _a.Priority.CompareTo(_b.Priority);
    }
}
