/// <summary>
/// The avatar's chamber (12 x 12): one open hall, the way in at (2, 2) and the avatar at (5, 5).
/// </summary>
public class AvatarSetPieceGenerator : LayoutGenerator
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
        : base(layout)
    {
    }
}
