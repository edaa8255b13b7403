using System;
using System.Collections.Generic;

/// <summary>
/// A puzzle, or a pack of puzzles: a hand-made dungeon played with a set race and class. A pack
/// lists its puzzles and pays its reward once all are solved.
/// </summary>
public class PuzzleBase
{
    protected string name;
    protected string description;
    protected DungeonBuilderBase dungeon;
    protected Type raceChoice;
    protected Type classChoice;
    protected int reward;
    protected List<PuzzleBase> puzzles;

    public PuzzleBase()
    {
        name = string.Empty;
        description = string.Empty;
        dungeon = null;
        raceChoice = typeof(RaceHuman);
        classChoice = typeof(ClassFighter);
        reward = 0;
        puzzles = new List<PuzzleBase>();
    }

    /// <summary>
    /// A single puzzle of a pack.
    /// </summary>
    public PuzzleBase(DungeonBuilderBase _dungeon, Type _raceChoice, Type _classChoice, string _name, string _description)
        : this()
    {
        dungeon = _dungeon;
        raceChoice = _raceChoice;
        classChoice = _classChoice;
        name = _name;
        description = _description;
    }

    public string Name
    {
        get { return name; }
    }

    public string Description
    {
        get { return description; }
    }

    public DungeonBuilderBase Dungeon
    {
        get { return dungeon; }
    }

    public Type RaceChoice
    {
        get { return raceChoice; }
    }

    public Type ClassChoice
    {
        get { return classChoice; }
    }

    public int Reward
    {
        get { return reward; }
    }

    public List<PuzzleBase> Puzzles
    {
        get { return puzzles; }
    }

    /// <summary>
    /// A single puzzle is solved once its dungeon has been won; a pack once all its puzzles are.
    /// </summary>
    public bool IsSolved(List<Type> _solvedDungeons)
    {
        if (puzzles.Count == 0)
            return dungeon != null && _solvedDungeons.Contains(dungeon.GetType());

        foreach (PuzzleBase puzzle in puzzles)
        {
            if (!puzzle.IsSolved(_solvedDungeons))
                return false;
        }
        return true;
    }

    /// <summary>
    /// A puzzle of a pack, named and described by the texts _key_Name and _key_Description.
    /// </summary>
    protected static PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _raceChoice, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, _raceChoice, _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
