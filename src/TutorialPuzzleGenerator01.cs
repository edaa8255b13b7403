/// <summary>
/// A puzzle board (5 x 5), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (4, 4).
/// </summary>
public class TutorialPuzzleGenerator01 : OpenBoardGenerator
{
    public TutorialPuzzleGenerator01()
        : base(5, 5, 4, 4)
    {
    }
}
