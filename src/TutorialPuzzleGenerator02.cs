/// <summary>
/// A puzzle board (5 x 5), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class TutorialPuzzleGenerator02 : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        ".....",
        ".....",
        ".....",
        ".....",
        "S....",
    };

    public TutorialPuzzleGenerator02()
    {
        xBlocks = 5;
        yBlocks = 5;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
