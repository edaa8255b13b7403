/// <summary>
/// A puzzle board (8 x 8), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class AdvancedPuzzleGenerator04 : OpenBoardGenerator
{
    public AdvancedPuzzleGenerator04()
        : base(8, 8, 0, 0)
    {
    }
}
