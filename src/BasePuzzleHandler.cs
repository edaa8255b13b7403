/// <summary>
/// Puzzle dungeons: the puzzle is solved when the last boss falls, which counts as the puzzle's
/// victory; the run then ends through the usual exit.
/// </summary>
public class BasePuzzleHandler : GameEventHandler
{
    protected bool solved;

    public BasePuzzleHandler() : base(10)
    {
        solved = false;
        typeList.Add(typeof(DungeonVictoryEvent));
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        if (solved)
            return;
        solved = true;
        EventManager.AddEventAtEndOfQueue(new PuzzleVictoryEvent());
    }
}
