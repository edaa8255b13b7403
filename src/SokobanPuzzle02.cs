/// <summary>
/// Sokoban puzzle 2: advanced puzzle dungeon 2 played as dwarf berserker.
/// </summary>
public class SokobanPuzzle02 : PuzzleBase
{
    public SokobanPuzzle02()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon02();
        raceChoice = typeof(RaceDwarf);
        classChoice = typeof(ClassBerserker);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban02_Description");
    }
}
