/// <summary>
/// The blood fountain (5 x 5): a small room with the fountain at (2, 2).
/// </summary>
public class GoatGodSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "#####",
        "#S..#",
        "#...#",
        "#...#",
        "#####",
    };

    public GoatGodSetPieceGenerator()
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
