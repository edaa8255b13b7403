/// <summary>
/// The gold fighter's arena (12 x 12): open edge to edge, with a prize in each corner and the start
/// in the middle.
/// </summary>
public class GoldFighterGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "............",
        "............",
        "............",
        "............",
        "............",
        "......S.....",
        "............",
        "............",
        "............",
        "............",
        "............",
        "............",
    };

    public GoldFighterGenerator()
    {
        xBlocks = 12;
        yBlocks = 12;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(layout);
    }
}
