/// <summary>
/// Sokoban puzzle 5: advanced puzzle dungeon 1 played as gnome priest.
/// </summary>
public class SokobanPuzzle05 : PuzzleBase
{
    public SokobanPuzzle05()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon01();
        raceChoice = typeof(RaceGnome);
        classChoice = typeof(ClassPriest);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban05_Description");
    }
}
