/// <summary>
/// A puzzle board (5 x 5), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (4, 4).
/// </summary>
public class TutorialPuzzleGenerator01 : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "....S",
        ".....",
        ".....",
        ".....",
        ".....",
    };

    public TutorialPuzzleGenerator01()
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
