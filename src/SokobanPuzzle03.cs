/// <summary>
/// Sokoban puzzle 3: advanced puzzle dungeon 3 played as elf wizard.
/// </summary>
public class SokobanPuzzle03 : PuzzleBase
{
    public SokobanPuzzle03()
        : base()
    {
        dungeon = new AdvancedPuzzleDungeon03();
        raceChoice = typeof(RaceElf);
        classChoice = typeof(ClassWizard);
        name = TextManager.getTextManager().GetText("Puzzle_Sokoban03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Sokoban03_Description");
    }
}
