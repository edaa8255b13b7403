/// <summary>
/// Sokoban puzzle 8: advanced puzzle dungeon 4 played as human monk.
/// </summary>
public class SokobanPuzzle08 : PuzzleBase
{
    public SokobanPuzzle08()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon04();
        raceChoice = typeof(RaceHuman);
        classChoice = typeof(ClassMonk);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban08_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban08_Description");
    }
}
