using System;

/// <summary>
/// Puzzle pack opened by finding Earthmother: the advanced puzzle dungeons, each with its own class, played
/// as a elf. Solving all pays 250.
/// </summary>
public class EarthPuzzles : PuzzleBase
{
    public EarthPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(ClassPriest), "Puzzle_Earthmother01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(ClassMonk), "Puzzle_Earthmother02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(ClassWizard), "Puzzle_Earthmother03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(ClassThief), "Puzzle_Earthmother04"));
        name = TextManager.getTextManager().GetText("Puzzle_EarthmotherPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_EarthmotherPack_Description");
        reward = 250;
    }

    private PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, typeof(RaceElf), _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
