/// <summary>
/// The third tutorial level (5 x 10): from the start at (1, 9) down the west side past the glyph
/// to the stairs at (3, 3); the golem's corridor from (3, 5) up to the exit at (3, 8) is reached
/// through the wall at (3, 4) that Tutorial03Handler opens later, so the glyph is carried when the
/// golem is first seen.
/// </summary>
public class TutorialDungeon03Generator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "#S###",
        "#.#.#",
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
