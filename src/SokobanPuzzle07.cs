/// <summary>
/// Sokoban puzzle 7: advanced puzzle dungeon 3 played as goblin rogue.
/// </summary>
public class SokobanPuzzle07 : PuzzleBase
{
    public SokobanPuzzle07()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon03();
        raceChoice = typeof(RaceGoblin);
        classChoice = typeof(ClassRogue);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban07_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban07_Description");
    }
}
