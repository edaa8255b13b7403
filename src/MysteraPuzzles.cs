using System;

/// <summary>
/// Puzzle pack opened by finding MysteraAnnur: the advanced puzzle dungeons, each with its own class, played
/// as a elf. Solving all pays 250.
/// </summary>
public class MysteraPuzzles : PuzzleBase
{
    public MysteraPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(ClassWizard), "Puzzle_MysteraAnnur01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(ClassSorcerer), "Puzzle_MysteraAnnur02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(ClassBloodmage), "Puzzle_MysteraAnnur03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(ClassTransmuter), "Puzzle_MysteraAnnur04"));
        name = TextManager.getTextManager().GetText("Puzzle_MysteraAnnurPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_MysteraAnnurPack_Description");
        reward = 250;
    }

    private PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, typeof(RaceElf), _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
