/// <summary>
/// Sokoban puzzle 1: advanced puzzle dungeon 1 played as human fighter.
/// </summary>
public class SokobanPuzzle01 : PuzzleBase
{
    public SokobanPuzzle01()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon01();
        raceChoice = typeof(RaceHuman);
        classChoice = typeof(ClassFighter);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban01_Description");
    }
}
