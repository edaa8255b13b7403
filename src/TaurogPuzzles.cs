/// <summary>
/// Puzzle pack opened by finding Taurog: the advanced puzzle dungeons, each with its own class, played
/// as a orc. Solving all pays 250.
/// </summary>
public class TaurogPuzzles : PuzzleBase
{
    public TaurogPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceOrc), typeof(ClassWarlord), "Puzzle_Taurog01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceOrc), typeof(ClassBerserker), "Puzzle_Taurog02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceOrc), typeof(ClassFighter), "Puzzle_Taurog03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceOrc), typeof(ClassAssassin), "Puzzle_Taurog04"));
        name = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TaurogPack_Description");
        reward = 250;
    }
}
