/// <summary>
/// A small shrine room (7 x 7) for the quest set pieces: the way in at (3, 1), the quest trigger
/// at (3, 3) and the altar, guardian or treasure at (3, 4).
/// </summary>
public class ShrineSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "#######",
        "#.....#",
        "#.....#",
        "#.....#",
        "#.....#",
        "#..S..#",
        "#######",
    };

    public ShrineSetPieceGenerator()
        : base(layout)
    {
    }
}
