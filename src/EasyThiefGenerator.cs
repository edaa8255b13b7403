/// <summary>
/// The thief's woods (15 x 15): an open area broken by twenty small clumps of trees
/// (OpenAreaGenerator), with the corners (1, 1) and (13, 13), where the first treasure and the
/// boss stand, always open.
/// </summary>
public class EasyThiefGenerator : OpenAreaGenerator
{
    public EasyThiefGenerator()
        : base(20, 15, 15, 1, 3, false)
    {
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        CarveRect(1, 1, 2, 2, GridFlags.Passable);
        CarveRect(12, 12, 2, 2, GridFlags.Passable);
        // The corners join the rest of the floor by a passage to the middle.
        CarvePath(new GridPos(1, 1), new GridPos(7, 7));
        CarvePath(new GridPos(13, 13), new GridPos(7, 7));
        GridPos start = PickStart();
        return start;
    }
}
