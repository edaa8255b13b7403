/// <summary>
/// Sokoban puzzle 6: advanced puzzle dungeon 2 played as orc warlord.
/// </summary>
public class SokobanPuzzle06 : PuzzleBase
{
    public SokobanPuzzle06()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon02();
        raceChoice = typeof(RaceOrc);
        classChoice = typeof(ClassWarlord);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban06_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban06_Description");
    }
}
