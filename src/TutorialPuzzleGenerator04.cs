/// <summary>
/// A puzzle board (7 x 8), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class TutorialPuzzleGenerator04 : OpenBoardGenerator
{
    public TutorialPuzzleGenerator04()
        : base(7, 8, 0, 0)
    {
    }
}
