/// <summary>
/// Glenrick's cell (7 x 6): one room, the way in at (3, 4) and Glenrick at (3, 1).
/// </summary>
public class GlenrickGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
