/// <summary>
/// A gentler maze (LabyrinthGenerator): _rooms open 3 x 3 rooms are cut into it, _openPercent
/// percent of the walls between passages are knocked out, and with _centreRoom a 5 x 5 hall
/// opens in the middle. _loops as for LabyrinthGenerator.
/// </summary>
public class EasyMonkLabyrinthGenerator : LabyrinthGenerator
{
    protected int rooms;
    protected int openPercent;
    protected bool centreRoom;

    public EasyMonkLabyrinthGenerator(bool _loops, int _rooms, int _openPercent, bool _centreRoom)
        : base(_loops)
    {
        rooms = _rooms;
        openPercent = _openPercent;
        centreRoom = _centreRoom;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        gridLevel = _gridLevel;
        CarveMaze();
        OpenWalls(openPercent);
        if (loops)
        {
            OpenWalls(10);
        }
        for (int i = 0; i < rooms; i++)
        {
            // Rooms sit on maze blocks, so they always touch a passage.
            int x = Rand(0, (xBlocks - 4) / 2) * 2 + 1;
            int y = Rand(0, (yBlocks - 4) / 2) * 2 + 1;
            CarveRect(x, y, 3, 3, GridFlags.Passable);
        }
        if (centreRoom)
        {
            CarveRect(xBlocks / 2 - 2, yBlocks / 2 - 2, 5, 5, GridFlags.Passable);
        }
        return PickStart();
    }
}
