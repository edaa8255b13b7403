/// <summary>
/// The cult's goat pen (5 x 6): a small room, the sign at (1, 3) and the sacrificial goat at (1, 1).
/// </summary>
public class CultGoatGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
