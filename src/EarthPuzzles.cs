/// <summary>
/// Puzzle pack opened by finding Earthmother: the advanced puzzle dungeons, each with its own class, played
/// as a elf. Solving all pays 250.
/// </summary>
public class EarthPuzzles : PuzzleBase
{
    public EarthPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceElf), typeof(ClassPriest), "Puzzle_Earthmother01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceElf), typeof(ClassMonk), "Puzzle_Earthmother02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceElf), typeof(ClassWizard), "Puzzle_Earthmother03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceElf), typeof(ClassThief), "Puzzle_Earthmother04"));
        name = TextManager.getTextManager().GetText("Puzzle_EarthmotherPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_EarthmotherPack_Description");
        reward = 250;
    }
}
