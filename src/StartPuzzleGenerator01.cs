/// <summary>
/// A puzzle board (7 x 7), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class StartPuzzleGenerator01 : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        ".......",
        ".......",
        ".......",
        ".......",
        ".......",
        ".......",
        "S......",
    };

    public StartPuzzleGenerator01()
    {
        xBlocks = 7;
        yBlocks = 7;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
