/// <summary>
/// The bank vault (5 x 6): a small room, the sign at (2, 1) by the way in and the banker at (2, 4).
/// </summary>
public class BankSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "#####",
        "#...#",
        "#...#",
        "#...#",
        "#..S#",
        "#####",
    };

    public BankSetPieceGenerator()
    {
        xBlocks = 5;
        yBlocks = 6;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
