/// <summary>
/// Islands (IslandGenerator, 20 x 20) laid out as a pentagram: an island at each of the five
/// points of a star, (10, 0), (18, 7), (15, 18), (5, 18) and (2, 7), where DemonLibraryDungeon
/// sets its five demons, and one in the middle; the points are joined along the lines of the
/// star and each to the middle. The middle (where DemonLibraryDungeon's stairs go down, at
/// (10, 10)) is sealed by a ring of NoBase blocks, neither floor nor wall, which
/// DemonLibraryHandler opens when the fifth demon dies.
/// </summary>
public class PentagramGenerator : IslandGenerator
{
    static readonly int[,] points = { { 10, 0 }, { 18, 7 }, { 15, 18 }, { 5, 18 }, { 2, 7 } };

    public PentagramGenerator(float _minRadius, float _maxRadius, bool _overlap, bool _water, int _extraBridges, bool _rocks)
        : base(20, 20, _minRadius, _maxRadius, _overlap, _water, _extraBridges, _rocks)
    {
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        gridLevel = _gridLevel;
        gridLevel.ResetGrid();
        CarveRect(1, 1, xBlocks - 2, yBlocks - 2, Sea);
        islandCentres.Clear();
        GridPos middle = new GridPos(xBlocks / 2, yBlocks / 2);
        GridPos[] star = new GridPos[5];
        for (int i = 0; i < 5; i++)
        {
            star[i] = new GridPos(points[i, 0], points[i, 1]);
            RaiseIsland(star[i], minRadius + (maxRadius - minRadius) * Rand(0, 101) / 100f);
        }
        RaiseIsland(middle, maxRadius);
        for (int i = 0; i < 5; i++)
        {
            CarvePath(star[i], star[(i + 2) % 5]);
            CarvePath(star[i], middle);
        }
        if (rocks)
        {
            PlaceRocks();
        }
        // The points on the outer ring stand on open ground too, joined to their island.
        for (int i = 0; i < 5; i++)
        {
            gridLevel.SetGridFlags(star[i], GridFlags.Passable);
        }
        KeepLargestArea();
        for (int i = middle.x - 2; i <= middle.x + 2; i++)
        {
            for (int j = middle.y - 2; j <= middle.y + 2; j++)
            {
                bool ring = i == middle.x - 2 || i == middle.x + 2 || j == middle.y - 2 || j == middle.y + 2;
                Set(i, j, ring ? GridFlags.NoBase : GridFlags.Passable);
            }
        }
        return PickOutsideStart(middle, star);
    }

    /// <summary>
    /// A roomy start outside the sealed middle and at least 5 blocks from every demon.
    /// </summary>
    GridPos PickOutsideStart(GridPos _middle, GridPos[] _star)
    {
        GridPos start = new GridPos(-1, -1);
        for (int tries = 0; tries < 50; tries++)
        {
            start = PickStart();
            bool good = System.Math.Abs(start.x - _middle.x) > 2 || System.Math.Abs(start.y - _middle.y) > 2;
            foreach (GridPos point in _star)
            {
                if (System.Math.Abs(start.x - point.x) < 5 && System.Math.Abs(start.y - point.y) < 5)
                {
                    good = false;
                }
            }
            if (good)
            {
                return start;
            }
        }
        return start;
    }
}
