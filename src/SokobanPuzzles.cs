/// <summary>
/// Puzzle pack holding eight Sokoban puzzles, added in order 01 to 08, with a localised pack name
/// and description.
/// </summary>
public class SokobanPuzzles : PuzzleBase
{
    public SokobanPuzzles()
        :
        base()
    {
        puzzles.Add(new SokobanPuzzle01());
        puzzles.Add(new SokobanPuzzle02());
        puzzles.Add(new SokobanPuzzle03());
        puzzles.Add(new SokobanPuzzle04());
        puzzles.Add(new SokobanPuzzle05());
        puzzles.Add(new SokobanPuzzle06());
        puzzles.Add(new SokobanPuzzle07());
        puzzles.Add(new SokobanPuzzle08());
        name = TextManager.getTextManager().GetText("Puzzle_SokobanPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_SokobanPack_Description");
        // This is the same reward as StartPuzzles, while TutorialPuzzles sets 0.
        reward = 300;
    }
}
