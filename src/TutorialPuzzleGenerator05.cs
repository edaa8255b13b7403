/// <summary>
/// A puzzle board (5 x 5), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 4).
/// </summary>
public class TutorialPuzzleGenerator05 : OpenBoardGenerator
{
    public TutorialPuzzleGenerator05()
        : base(5, 5, 0, 4)
    {
    }
}
