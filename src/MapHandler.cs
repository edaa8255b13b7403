using System;
using System.Collections.Generic;

/// <summary>
/// The explorers' puzzles: the packs the kingdom has found, the pack being played, the puzzles
/// solved and the reward for a finished pack. givePuzzleReward is set when a puzzle run came back
/// alive, so its completion pays out.
/// </summary>
public class MapHandler : GameEventHandler
{
    // The pack chosen for a puzzle run lasts until the kingdom is back.
    private static List<PuzzleBase> currentPack = null;

    public bool givePuzzleReward;

    public MapHandler()
        : base((int)HandlerType.CommandHandler)
    {
        givePuzzleReward = false;

        typeList.Add(typeof(AddPuzzleEvent));
        typeList.Add(typeof(SetPuzzlePackEvent));
        typeList.Add(typeof(SetPuzzleCompletionEvent));
        typeList.Add(typeof(PuzzleSolvedEvent));
        typeList.Add(typeof(UIShowCompletedPuzzleEvent));
    }

    /// <summary>
    /// A quest opens a pack of puzzles at the explorers' guild.
    /// </summary>
    public virtual void ProcessGameEvent(AddPuzzleEvent _event)
    {
        Type pack = _event.puzzleType == null ? null : _event.puzzleType.Type;
        List<Type> puzzles = InfoCarrier.GetInfoCarrier().Puzzles;
        if (pack == null || puzzles.Contains(pack))
            return;

        puzzles.Add(pack);
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
            InfoCarrier.GetInfoCarrier().NewPuzzles = true;

        KingdomManager.AddSaveEvent(_event);
    }

    public virtual void ProcessGameEvent(SetPuzzlePackEvent _event)
    {
        currentPack = _event.puzzlePack;
    }

    /// <summary>
    /// A puzzle run came back won. The pack's reward is paid the first time all its puzzles are
    /// solved.
    /// </summary>
    public virtual void ProcessGameEvent(SetPuzzleCompletionEvent _event)
    {
        if (_event.puzzleDungeon == null)
            return;

        List<Type> solved = KingdomManager.kingdom.SolvedPuzzles;
        bool packWasSolved = PackSolved(solved);
        EventManager.AddEvent(new PuzzleSolvedEvent(_event.puzzleDungeon));

        if (givePuzzleReward && !packWasSolved && currentPack != null)
        {
            List<Type> solvedAfter = new List<Type>(solved);
            if (!solvedAfter.Contains(_event.puzzleDungeon))
                solvedAfter.Add(_event.puzzleDungeon);

            if (PackSolved(solvedAfter))
            {
                int reward = 0;
                foreach (Type packType in InfoCarrier.GetInfoCarrier().Puzzles)
                {
                    PuzzleBase pack = InstanceBuilder.Build(packType) as PuzzleBase;
                    if (pack != null && SamePack(pack.Puzzles, currentPack))
                        reward = pack.Reward;
                }
                if (reward > 0)
                {
                    KingdomManager.kingdom.RewardPot.goldEarned += reward;
                    EventManager.AddEventAtEndOfQueue(new GrantRewardsEvent());
                }
            }
        }
        givePuzzleReward = false;
    }

    public virtual void ProcessGameEvent(PuzzleSolvedEvent _event)
    {
        Type dungeon = _event.puzzleDungeon == null ? null : _event.puzzleDungeon.Type;
        if (dungeon == null || KingdomManager.kingdom.SolvedPuzzles.Contains(dungeon))
            return;

        KingdomManager.kingdom.SolvedPuzzles.Add(dungeon);
        KingdomManager.AddSaveEvent(_event);
    }

    /// <summary>
    /// Back from a puzzle, the explorers' guild opens on it.
    /// </summary>
    public virtual void ProcessGameEvent(UIShowCompletedPuzzleEvent _event)
    {
        ExplorerGuild guild = null;
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            guild = building as ExplorerGuild;
            if (guild != null)
                break;
        }
        if (guild == null)
            return;

        PuzzleBase played = null;
        if (currentPack != null)
        {
            foreach (PuzzleBase puzzle in currentPack)
            {
                if (puzzle.Dungeon != null && puzzle.Dungeon.GetType() == _event.puzzleDungeon)
                    played = puzzle;
            }
        }
        guild.ShowBuildingPanel(played);
    }

    private bool PackSolved(List<Type> _solved)
    {
        if (currentPack == null || currentPack.Count == 0)
            return false;
        foreach (PuzzleBase puzzle in currentPack)
        {
            if (!puzzle.IsSolved(_solved))
                return false;
        }
        return true;
    }

    private static bool SamePack(List<PuzzleBase> _a, List<PuzzleBase> _b)
    {
        if (_a.Count != _b.Count)
            return false;
        for (int i = 0; i < _a.Count; i++)
        {
            Type aDungeon = _a[i].Dungeon == null ? null : _a[i].Dungeon.GetType();
            Type bDungeon = _b[i].Dungeon == null ? null : _b[i].Dungeon.GetType();
            if (aDungeon != bDungeon || _a[i].ClassChoice != _b[i].ClassChoice)
                return false;
        }
        return true;
    }
}
