/// <summary>
/// Puzzle pack opened by finding TikkiTooki: the advanced puzzle dungeons, each with its own class, played
/// as a goblin. Solving all pays 250.
/// </summary>
public class TikkiPuzzles : PuzzleBase
{
    public TikkiPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceGoblin), typeof(ClassRogue), "Puzzle_TikkiTooki01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceGoblin), typeof(ClassThief), "Puzzle_TikkiTooki02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceGoblin), typeof(ClassAssassin), "Puzzle_TikkiTooki03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceGoblin), typeof(ClassTinker), "Puzzle_TikkiTooki04"));
        name = TextManager.getTextManager().GetText("Puzzle_TikkiTookiPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TikkiTookiPack_Description");
        reward = 250;
    }
}
