/// <summary>
/// The monster shop (5 x 5): a small room with the shop at (2, 2).
/// </summary>
public class MonsterShopSetPieceGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
