/// <summary>
/// The chemist's cave (8 x 6): one room with the chemist at (3, 3) and a meat man at (5, 2).
/// </summary>
public class ChemistSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "########",
        "#......#",
        "#......#",
        "#......#",
        "#S.....#",
        "########",
    };

    public ChemistSetPieceGenerator()
    {
        xBlocks = 8;
        yBlocks = 6;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
