/// <summary>
/// Puzzle pack opened by finding Halfling: the advanced puzzle dungeons, each with its own class, played
/// as a halfling. Solving all pays 250.
/// </summary>
public class HalflingPuzzles : PuzzleBase
{
    public HalflingPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceHalfling), typeof(ClassThief), "Puzzle_Halfling01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceHalfling), typeof(ClassRogue), "Puzzle_Halfling02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceHalfling), typeof(ClassFighter), "Puzzle_Halfling03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceHalfling), typeof(ClassMonk), "Puzzle_Halfling04"));
        name = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_HalflingPack_Description");
        reward = 250;
    }
}
