/// <summary>
/// A puzzle board (3 x 8), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (1, 0).
/// </summary>
public class TutorialPuzzleGenerator03 : OpenBoardGenerator
{
    public TutorialPuzzleGenerator03()
        : base(3, 8, 1, 0)
    {
    }
}
