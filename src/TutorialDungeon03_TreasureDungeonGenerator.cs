/// <summary>
/// The third tutorial's treasure room (15 x 15): one open room, the gold heaped around (7, 11) and
/// the way in at (7, 3).
/// </summary>
public class TutorialDungeon03_TreasureDungeonGenerator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "###############",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#.............#",
        "#......S......#",
        "#.............#",
        "#.............#",
        "###############",
    };

    public TutorialDungeon03_TreasureDungeonGenerator()
        : base(layout)
    {
    }
}
