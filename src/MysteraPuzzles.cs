/// <summary>
/// Puzzle pack opened by finding MysteraAnnur: the advanced puzzle dungeons, each with its own class, played
/// as a elf. Solving all pays 250.
/// </summary>
public class MysteraPuzzles : PuzzleBase
{
    public MysteraPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceElf), typeof(ClassWizard), "Puzzle_MysteraAnnur01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceElf), typeof(ClassSorcerer), "Puzzle_MysteraAnnur02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceElf), typeof(ClassBloodmage), "Puzzle_MysteraAnnur03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceElf), typeof(ClassTransmuter), "Puzzle_MysteraAnnur04"));
        name = TextManager.getTextManager().GetText("Puzzle_MysteraAnnurPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_MysteraAnnurPack_Description");
        reward = 250;
    }
}
