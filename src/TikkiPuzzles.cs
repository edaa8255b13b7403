using System;

/// <summary>
/// Puzzle pack opened by finding TikkiTooki: the advanced puzzle dungeons, each with its own class, played
/// as a goblin. Solving all pays 250.
/// </summary>
public class TikkiPuzzles : PuzzleBase
{
    public TikkiPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(ClassRogue), "Puzzle_TikkiTooki01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(ClassThief), "Puzzle_TikkiTooki02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(ClassAssassin), "Puzzle_TikkiTooki03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(ClassTinker), "Puzzle_TikkiTooki04"));
        name = TextManager.getTextManager().GetText("Puzzle_TikkiTookiPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TikkiTookiPack_Description");
        reward = 250;
    }

    private PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, typeof(RaceGoblin), _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
