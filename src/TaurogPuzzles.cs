using System;

/// <summary>
/// Puzzle pack opened by finding Taurog: the advanced puzzle dungeons, each with its own class, played
/// as a orc. Solving all pays 250.
/// </summary>
public class TaurogPuzzles : PuzzleBase
{
    public TaurogPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(ClassWarlord), "Puzzle_Taurog01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(ClassBerserker), "Puzzle_Taurog02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(ClassFighter), "Puzzle_Taurog03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(ClassAssassin), "Puzzle_Taurog04"));
        name = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Description");
        reward = 250;
    }

    private PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, typeof(RaceOrc), _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
