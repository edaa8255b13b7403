/// <summary>
/// The undead kennel (8 x 4): two rows of cages, open to the west at (0, 1) where the dog waits.
/// </summary>
public class KennelSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "########",
        "#.....S#",
        ".......#",
        "########",
    };

    public KennelSetPieceGenerator()
    {
        xBlocks = 8;
        yBlocks = 4;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
