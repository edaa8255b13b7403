/// <summary>
/// Puzzle pack opened by finding Binlor: the advanced puzzle dungeons, each with its own class, played
/// as a dwarf. Solving all pays 250.
/// </summary>
public class BinlorPuzzles : PuzzleBase
{
    public BinlorPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceDwarf), typeof(ClassFighter), "Puzzle_Binlor01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceDwarf), typeof(ClassBerserker), "Puzzle_Binlor02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceDwarf), typeof(ClassWarlord), "Puzzle_Binlor03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceDwarf), typeof(ClassPaladin), "Puzzle_Binlor04"));
        name = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Description");
        reward = 250;
    }
}
