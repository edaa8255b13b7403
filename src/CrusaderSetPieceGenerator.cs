/// <summary>
/// The crusader's clearing (13 x 7): one open room ringed by the nine altars, the crusader at (6, 4).
/// </summary>
public class CrusaderSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "#############",
        "#...........#",
        "#...........#",
        "#.....S.....#",
        "#...........#",
        "#...........#",
        "#############",
    };

    public CrusaderSetPieceGenerator()
    {
        xBlocks = 13;
        yBlocks = 7;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
