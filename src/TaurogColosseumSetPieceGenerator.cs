/// <summary>
/// Taurog's colosseum (15 x 11): an oval arena with the champion at (7, 5) and the way in at (7, 2).
/// </summary>
public class TaurogColosseumSetPieceGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
