/// <summary>
/// Puzzle pack opened by finding Dracul: the advanced puzzle dungeons, each with its own class, played
/// as a human. Solving all pays 250.
/// </summary>
public class DraculPuzzles : PuzzleBase
{
    public DraculPuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(RaceHuman), typeof(ClassBloodmage), "Puzzle_Dracul01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(RaceHuman), typeof(ClassAssassin), "Puzzle_Dracul02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(RaceHuman), typeof(ClassRogue), "Puzzle_Dracul03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(RaceHuman), typeof(ClassSorcerer), "Puzzle_Dracul04"));
        name = TextManager.getTextManager().GetText("Puzzle_DraculPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_DraculPack_Description");
        reward = 250;
    }
}
