using System.Collections.Generic;

/// <summary>
/// Islands in a sea. The sea is water that only fliers cross (with _water; otherwise rock), and
/// round islands of radius _minRadius to _maxRadius are raised until about 40% of the level is
/// land, the first in the lower left corner. Each island is joined to the one before by a bridge, and _extraBridges more join
/// random islands; without _overlap islands keep their distance for the first tries. With
/// _rocks, a few single rocks stand on the larger islands.
/// </summary>
public class IslandGenerator : CarvedGeneratorBase
{
    protected float minRadius;
    protected float maxRadius;
    protected bool overlap;
    protected bool water;
    protected int extraBridges;
    protected bool rocks;
    protected List<GridPos> islandCentres;

    public IslandGenerator(int _xBlocks, int _yBlocks, float _minRadius, float _maxRadius, bool _overlap, bool _water)
        : this(_xBlocks, _yBlocks, _minRadius, _maxRadius, _overlap, _water, 0, false)
    {
    }

    public IslandGenerator(int _xBlocks, int _yBlocks, float _minRadius, float _maxRadius, bool _overlap, bool _water, int _extraBridges)
        : this(_xBlocks, _yBlocks, _minRadius, _maxRadius, _overlap, _water, _extraBridges, false)
    {
    }

    public IslandGenerator(int _xBlocks, int _yBlocks, float _minRadius, float _maxRadius, bool _overlap, bool _water, int _extraBridges, bool _rocks)
    {
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
        minRadius = _minRadius;
        maxRadius = _maxRadius < _minRadius ? _minRadius : _maxRadius;
        overlap = _overlap;
        water = _water;
        extraBridges = _extraBridges;
        rocks = _rocks;
        islandCentres = new List<GridPos>();
    }

    protected GridFlags Sea
    {
        get { return water ? GridFlags.Flyable : GridFlags.Destructible; }
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        gridLevel.ResetGrid();
        CarveRect(1, 1, xBlocks - 2, yBlocks - 2, Sea);
        islandCentres.Clear();
        // The first island always lies in the lower left corner, around (3, 3).
        RaiseIsland(new GridPos(3, 3), minRadius < 2.5f ? 2.5f : minRadius);
        int target = (xBlocks - 2) * (yBlocks - 2) * 2 / 5;
        int tries = 0;
        while (CountOpen() < target && tries < 500)
        {
            tries++;
            float radius = minRadius + (maxRadius - minRadius) * Rand(0, 101) / 100f;
            int r = (int)radius;
            GridPos centre = new GridPos(Rand(1 + r, xBlocks - 1 - r), Rand(1 + r, yBlocks - 1 - r));
            if (!overlap && tries < 100 && TooClose(centre, radius))
            {
                continue;
            }
            RaiseIsland(centre, radius);
        }
        JoinIslands();
        if (rocks)
        {
            PlaceRocks();
        }
        KeepLargestArea();
        return PickStart();
    }

    protected bool TooClose(GridPos _centre, float _radius)
    {
        foreach (GridPos other in islandCentres)
        {
            float dx = other.x - _centre.x;
            float dy = other.y - _centre.y;
            if (dx * dx + dy * dy < (_radius + maxRadius + 1) * (_radius + maxRadius + 1))
            {
                return true;
            }
        }
        return false;
    }

    protected void RaiseIsland(GridPos _centre, float _radius)
    {
        int r = (int)_radius + 1;
        for (int i = _centre.x - r; i <= _centre.x + r; i++)
        {
            for (int j = _centre.y - r; j <= _centre.y + r; j++)
            {
                float dx = i - _centre.x;
                float dy = j - _centre.y;
                if (dx * dx + dy * dy <= _radius * _radius)
                {
                    Set(i, j, GridFlags.Passable);
                }
            }
        }
        islandCentres.Add(_centre);
    }

    protected void JoinIslands()
    {
        for (int i = 1; i < islandCentres.Count; i++)
        {
            CarvePath(islandCentres[i - 1], islandCentres[i]);
        }
        for (int n = 0; n < extraBridges && islandCentres.Count > 1; n++)
        {
            CarvePath(islandCentres[Rand(0, islandCentres.Count)], islandCentres[Rand(0, islandCentres.Count)]);
        }
    }

    /// <summary>
    /// A rock goes on an island block with open ground all around, unless it splits the land.
    /// </summary>
    protected void PlaceRocks()
    {
        foreach (GridPos centre in islandCentres)
        {
            int x = centre.x + Rand(-1, 2);
            int y = centre.y + Rand(-1, 2);
            bool clear = true;
            for (int i = x - 1; i <= x + 1; i++)
            {
                for (int j = y - 1; j <= y + 1; j++)
                {
                    if (!IsOpen(i, j))
                    {
                        clear = false;
                    }
                }
            }
            if (clear)
            {
                Set(x, y, GridFlags.Destructible);
            }
        }
    }
}
