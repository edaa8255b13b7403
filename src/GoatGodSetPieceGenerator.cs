/// <summary>
/// The blood fountain (5 x 5): a small room with the fountain at (2, 2).
/// </summary>
public class GoatGodSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "#####",
        "#S..#",
        "#...#",
        "#...#",
        "#####",
    };

    public GoatGodSetPieceGenerator()
        : base(layout)
    {
    }
}
