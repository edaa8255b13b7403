/// <summary>
/// The second tutorial level (6 x 20): from the start at (4, 7) a winding passage north past the
/// warlocks to a loop at the top, and one south past the goo to the goat at (1, 1).
/// </summary>
public class TutorialDungeon02Generator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "######",
        "#...##",
        "#.#.##",
        "#.#.##",
        "#.#.##",
        "#.#.##",
        "#.#.##",
        "#.####",
        "#.####",
        "#..###",
        "##.###",
        "##.###",
        "##..S#",
        "#..###",
        "#.####",
        "#.####",
        "#...##",
        "#.####",
        "#.####",
        "######",
    };

    public TutorialDungeon02Generator()
        : base(layout)
    {
    }
}
