/// <summary>
/// The undead kennel (8 x 4): two rows of cages, open to the west at (0, 1) where the dog waits.
/// </summary>
public class KennelSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "########",
        "#.....S#",
        ".......#",
        "########",
    };

    public KennelSetPieceGenerator()
        : base(layout)
    {
    }
}
