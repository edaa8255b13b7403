/// <summary>
/// The avatar's chamber (12 x 12): one open hall, the way in at (2, 2) and the avatar at (5, 5).
/// </summary>
public class AvatarSetPieceGenerator : CarvedGeneratorBase
{
    static readonly string[] layout =
    {
        "############",
        "#..........#",
        "#..........#",
        "#..........#",
        "#..........#",
        "#..........#",
        "#..........#",
        "#..........#",
        "#..........#",
        "#.S........#",
        "#..........#",
        "############",
    };

    public AvatarSetPieceGenerator()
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
