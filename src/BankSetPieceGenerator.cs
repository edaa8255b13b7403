/// <summary>
/// The bank vault (5 x 6): a small room, the sign at (2, 1) by the way in and the banker at (2, 4).
/// </summary>
public class BankSetPieceGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
