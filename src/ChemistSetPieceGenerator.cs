/// <summary>
/// The chemist's cave (8 x 6): one room with the chemist at (3, 3) and a meat man at (5, 2).
/// </summary>
public class ChemistSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "########",
        "#......#",
        "#......#",
        "#......#",
        "#S.....#",
        "########",
    };

    public ChemistSetPieceGenerator()
        : base(layout)
    {
    }
}
