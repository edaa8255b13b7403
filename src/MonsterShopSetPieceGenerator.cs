/// <summary>
/// The monster shop (5 x 5): a small room with the shop at (2, 2).
/// </summary>
public class MonsterShopSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "#####",
        "#...#",
        "#...#",
        "#S..#",
        "#####",
    };

    public MonsterShopSetPieceGenerator()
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
