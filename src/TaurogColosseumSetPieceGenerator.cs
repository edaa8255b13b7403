/// <summary>
/// Taurog's colosseum (15 x 11): an oval arena with the champion at (7, 5) and the way in at (7, 2).
/// </summary>
public class TaurogColosseumSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "###############",
        "##...........##",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#......S......#",
        "##...........##",
        "###############",
    };

    public TaurogColosseumSetPieceGenerator()
    {
        xBlocks = 15;
        yBlocks = 11;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
