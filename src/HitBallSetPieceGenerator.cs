/// <summary>
/// The hit-ball court (7 x 10): the stands on rows 7 and 8 (the manager at (1, 8)) look down through
/// a gap at (3, 6) onto the court below, where the players appear at (3, 2).
/// </summary>
public class HitBallSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "#######",
        "#.....#",
        "#....S#",
        "###.###",
        "#.....#",
        "#.....#",
        "#.....#",
        "#.....#",
        "#.....#",
        "#######",
    };

    public HitBallSetPieceGenerator()
        : base(layout)
    {
    }
}
