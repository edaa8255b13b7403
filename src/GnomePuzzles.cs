/// <summary>
/// Puzzle pack opened by finding Gnome: the advanced puzzle dungeons, each with its own class, played
/// as a gnome. Solving all pays 250.
/// </summary>
public class GnomePuzzles : PuzzleBase
{
    public GnomePuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceGnome), typeof(ClassTinker), "Puzzle_Gnome01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceGnome), typeof(ClassWizard), "Puzzle_Gnome02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceGnome), typeof(ClassPriest), "Puzzle_Gnome03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceGnome), typeof(ClassThief), "Puzzle_Gnome04"));
        name = TextManager.getTextManager().GetText("Puzzle_GnomePack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GnomePack_Description");
        reward = 250;
    }
}
