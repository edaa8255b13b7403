using System;

/// <summary>
/// Puzzle pack opened by finding Halfling: the advanced puzzle dungeons, each with its own class, played
/// as a halfling. Solving all pays 250.
/// </summary>
public class HalflingPuzzles : PuzzleBase
{
    public HalflingPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(ClassThief), "Puzzle_Halfling01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(ClassRogue), "Puzzle_Halfling02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(ClassFighter), "Puzzle_Halfling03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(ClassMonk), "Puzzle_Halfling04"));
        name = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Description");
        reward = 250;
    }

    private PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, typeof(RaceHalfling), _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
