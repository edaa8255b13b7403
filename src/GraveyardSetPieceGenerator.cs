/// <summary>
/// The graveyard (13 x 13): open ground between a few tombs, with the grave stones where the set
/// piece puts its signs.
/// </summary>
public class GraveyardSetPieceGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "#############",
        "#...........#",
        "#.......#...#",
        "#...........#",
        "#.#.#.....#.#",
        "#.....S.....#",
        "#...........#",
        "#...........#",
        "#.......#.#.#",
        "#...........#",
        "#...#.......#",
        "#...........#",
        "#############",
    };

    public GraveyardSetPieceGenerator()
        : base(layout)
    {
    }
}
