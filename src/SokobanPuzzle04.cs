/// <summary>
/// Sokoban puzzle 4: advanced puzzle dungeon 4 played as halfling thief.
/// </summary>
public class SokobanPuzzle04 : PuzzleBase
{
    public SokobanPuzzle04()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon04();
        raceChoice = typeof(RaceHalfling);
        classChoice = typeof(ClassThief);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban04_Description");
    }
}
