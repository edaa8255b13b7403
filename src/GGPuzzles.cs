/// <summary>
/// Puzzle pack opened by finding GlowingGuardian: the advanced puzzle dungeons, each with its own class, played
/// as a human. Solving all pays 250.
/// </summary>
public class GGPuzzles : PuzzleBase
{
    public GGPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceHuman), typeof(ClassPaladin), "Puzzle_GlowingGuardian01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceHuman), typeof(ClassPriest), "Puzzle_GlowingGuardian02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceHuman), typeof(ClassCrusader), "Puzzle_GlowingGuardian03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceHuman), typeof(ClassMonk), "Puzzle_GlowingGuardian04"));
        name = TextManager.getTextManager().GetText("Puzzle_GlowingGuardianPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GlowingGuardianPack_Description");
        reward = 250;
    }
}
