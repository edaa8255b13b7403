/// <summary>
/// Glenrick's cell (7 x 6): one room, the way in at (3, 4) and Glenrick at (3, 1).
/// </summary>
public class GlenrickGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "#######",
        "#..S..#",
        "#.....#",
        "#.....#",
        "#.....#",
        "#######",
    };

    public GlenrickGenerator()
    {
        xBlocks = 7;
        yBlocks = 6;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
