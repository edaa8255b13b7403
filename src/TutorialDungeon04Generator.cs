/// <summary>
/// The fourth tutorial level (20 x 7): one long hall, the start at (1, 3) at the west end, the gear
/// laid out along row 3 and the goat at (16, 3).
/// </summary>
public class TutorialDungeon04Generator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "####################",
        "#..................#",
        "#..................#",
        "#S.................#",
        "#..................#",
        "#..................#",
        "####################",
    };

    public TutorialDungeon04Generator()
        : base(layout)
    {
    }
}
