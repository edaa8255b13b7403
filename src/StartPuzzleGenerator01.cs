/// <summary>
/// A puzzle board (7 x 7), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class StartPuzzleGenerator01 : OpenBoardGenerator
{
    public StartPuzzleGenerator01()
        : base(7, 7, 0, 0)
    {
    }
}
