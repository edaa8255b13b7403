/// <summary>
/// A puzzle board (8 x 8), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (0, 0).
/// </summary>
public class AdvancedPuzzleGenerator03 : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "........",
        "........",
        "........",
        "........",
        "........",
        "........",
        "........",
        "S.......",
    };

    public AdvancedPuzzleGenerator03()
    {
        xBlocks = 8;
        yBlocks = 8;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
