/// <summary>
/// The third tutorial level (5 x 10): a loop from the start at (3, 8) down the west side to the
/// stairs at (3, 3), and a dead end at (3, 5) whose wall at (3, 4) Tutorial03Handler opens later.
/// </summary>
public class TutorialDungeon03Generator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "#####",
        "#..S#",
        "#.#.#",
        "#.#.#",
        "#.#.#",
        "#.###",
        "#...#",
        "#####",
        "#####",
        "#####",
    };

    public TutorialDungeon03Generator()
        : base(layout)
    {
    }
}
