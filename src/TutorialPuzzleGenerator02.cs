/// <summary>
/// A puzzle board (5 x 5), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class TutorialPuzzleGenerator02 : OpenBoardGenerator
{
    public TutorialPuzzleGenerator02()
        : base(5, 5, 0, 0)
    {
    }
}
