/// <summary>
/// The crusader's clearing (13 x 7): one open room ringed by the nine altars, the crusader at (6, 4).
/// </summary>
public class CrusaderSetPieceGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
