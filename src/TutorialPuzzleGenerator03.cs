/// <summary>
/// A puzzle board (3 x 8), open edge to edge; the puzzle's pieces stand where its dungeon puts
/// them and the player starts at (1, 0).
/// </summary>
public class TutorialPuzzleGenerator03 : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "...",
        "...",
        "...",
        "...",
        "...",
        "...",
        "...",
        ".S.",
    };

    public TutorialPuzzleGenerator03()
    {
        xBlocks = 3;
        yBlocks = 8;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
