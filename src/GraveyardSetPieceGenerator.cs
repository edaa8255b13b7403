/// <summary>
/// The graveyard (13 x 13): open ground between a few tombs, with the grave stones where the set
/// piece puts its signs.
/// </summary>
public class GraveyardSetPieceGenerator : CarvedGeneratorBase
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
    {
        xBlocks = 13;
        yBlocks = 13;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
