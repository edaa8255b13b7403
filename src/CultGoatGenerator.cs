/// <summary>
/// The cult's goat pen (5 x 6): a small room, the sign at (1, 3) and the sacrificial goat at (1, 1).
/// </summary>
public class CultGoatGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "#####",
        "#...#",
        "#..S#",
        "#...#",
        "#...#",
        "#####",
    };

    public CultGoatGenerator()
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
