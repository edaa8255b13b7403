/// <summary>
/// A small shrine room (7 x 7) for the quest set pieces: the way in at (3, 1), the quest trigger
/// at (3, 3) and the altar, guardian or treasure at (3, 4).
/// </summary>
public class ShrineSetPieceGenerator : CarvedGeneratorBase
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
    {
        xBlocks = 7;
        yBlocks = 7;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
