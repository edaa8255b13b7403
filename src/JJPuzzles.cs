/// <summary>
/// Puzzle pack opened by finding JehoraJeheyu: the advanced puzzle dungeons, each with its own class, played
/// as a gnome. Solving all pays 250.
/// </summary>
public class JJPuzzles : PuzzleBase
{
    public JJPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceGnome), typeof(ClassTinker), "Puzzle_JehoraJeheyu01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceGnome), typeof(ClassTransmuter), "Puzzle_JehoraJeheyu02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceGnome), typeof(ClassSorcerer), "Puzzle_JehoraJeheyu03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceGnome), typeof(ClassWizard), "Puzzle_JehoraJeheyu04"));
        name = TextManager.getTextManager().GetText("Puzzle_JehoraJeheyuPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_JehoraJeheyuPack_Description");
        reward = 250;
    }
}
