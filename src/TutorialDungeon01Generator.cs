/// <summary>
/// The first tutorial level (20 x 20): a passage east from the start at (3, 10), a branch south to
/// the bandits on row 4 and one north past the meat man to the goat on row 16. Everything else is
/// destroyed floor, which Tutorial01Handler later fills with monsters.
/// </summary>
public class TutorialDungeon01Generator : LayoutGenerator
{
    static readonly string[] layout =
    {
        "####################",
        "#%%%%%%%%%%%%%%%%%%#",
        "#%%%%%%%%%%%%%%%%%%#",
        "#%%%%%%%%%%%%.....%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%S..........%%%%%#",
        "#%%%%%%%%%%.%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%%%%%.%%%%%#",
        "#%%%%%%%%.....%%%%%#",
        "#%%%%%%%%%%%%%%%%%%#",
        "#%%%%%%%%%%%%%%%%%%#",
        "#%%%%%%%%%%%%%%%%%%#",
        "####################",
    };

    public TutorialDungeon01Generator()
        : base(layout)
    {
    }
}
