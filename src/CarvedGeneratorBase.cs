using System.Collections.Generic;

/// <summary>
/// Shared tools of the generators that carve a level out of solid rock: rooms, corridors, water,
/// a connectivity check and the choice of the player's start. The outer ring of blocks always
/// stays wall unless keepRing is cleared. Random draws use RandomType.DungeonLayout.
/// </summary>
public class CarvedGeneratorBase : GeneratorBase
{
    protected bool keepRing = true;

    protected int Rand(int _lower, int _upper)
    {
        if (_upper <= _lower)
        {
            return _lower;
        }
        return Recipe.Range(_lower, _upper, RandomType.DungeonLayout);
    }

    protected bool Inside(int _x, int _y)
    {
        if (!keepRing)
        {
            return _x >= 0 && _y >= 0 && _x < xBlocks && _y < yBlocks;
        }
        return _x > 0 && _y > 0 && _x < xBlocks - 1 && _y < yBlocks - 1;
    }

    protected bool IsOpen(int _x, int _y)
    {
        return gridLevel.InBounds(_x, _y) && (gridLevel.GetGridFlags(new GridPos(_x, _y)) & GridFlags.Passable) > 0;
    }

    protected void Set(int _x, int _y, GridFlags _flags)
    {
        if (Inside(_x, _y))
        {
            gridLevel.SetGridFlags(new GridPos(_x, _y), _flags);
        }
    }

    protected void CarveRect(int _x, int _y, int _width, int _height, GridFlags _flags)
    {
        for (int i = _x; i < _x + _width; i++)
        {
            for (int j = _y; j < _y + _height; j++)
            {
                Set(i, j, _flags);
            }
        }
    }

    /// <summary>
    /// An L-shaped passage from one block to another, first along x, then along y. Water on the
    /// way becomes a bridge.
    /// </summary>
    protected void CarvePath(GridPos _from, GridPos _to)
    {
        int x = _from.x;
        int y = _from.y;
        int stepX = _to.x > x ? 1 : -1;
        int stepY = _to.y > y ? 1 : -1;
        OpenForPath(x, y);
        while (x != _to.x)
        {
            x += stepX;
            OpenForPath(x, y);
        }
        while (y != _to.y)
        {
            y += stepY;
            OpenForPath(x, y);
        }
    }

    void OpenForPath(int _x, int _y)
    {
        if (!Inside(_x, _y) || IsOpen(_x, _y))
        {
            return;
        }
        if ((gridLevel.GetGridFlags(new GridPos(_x, _y)) & GridFlags.Flyable) > 0)
        {
            Set(_x, _y, GridFlags.Passable | GridFlags.Bridge);
        }
        else
        {
            Set(_x, _y, GridFlags.Passable);
        }
    }

    protected int CountOpen()
    {
        int count = 0;
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (IsOpen(i, j))
                {
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// The open blocks reachable from _start by steps in the four directions.
    /// </summary>
    protected bool[,] Reach(GridPos _start)
    {
        bool[,] seen = new bool[xBlocks, yBlocks];
        if (!IsOpen(_start.x, _start.y))
        {
            return seen;
        }
        Queue<GridPos> queue = new Queue<GridPos>();
        queue.Enqueue(_start);
        seen[_start.x, _start.y] = true;
        int[] dx = { 1, -1, 0, 0 };
        int[] dy = { 0, 0, 1, -1 };
        while (queue.Count > 0)
        {
            GridPos pos = queue.Dequeue();
            for (int d = 0; d < 4; d++)
            {
                int x = pos.x + dx[d];
                int y = pos.y + dy[d];
                if (IsOpen(x, y) && !seen[x, y])
                {
                    seen[x, y] = true;
                    queue.Enqueue(new GridPos(x, y));
                }
            }
        }
        return seen;
    }

    protected int CountReached(bool[,] _reached)
    {
        int count = 0;
        foreach (bool reached in _reached)
        {
            if (reached)
            {
                count++;
            }
        }
        return count;
    }

    protected GridPos FirstOpen()
    {
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (IsOpen(i, j))
                {
                    return new GridPos(i, j);
                }
            }
        }
        return new GridPos(-1, -1);
    }

    /// <summary>
    /// True when every open block can be reached from every other.
    /// </summary>
    protected bool AllConnected()
    {
        GridPos start = FirstOpen();
        if (start.x < 0)
        {
            return false;
        }
        return CountReached(Reach(start)) == CountOpen();
    }

    /// <summary>
    /// Fills in (with wall) every open block outside the largest connected area.
    /// </summary>
    protected void KeepLargestArea()
    {
        bool[,] best = null;
        int bestCount = 0;
        bool[,] done = new bool[xBlocks, yBlocks];
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (IsOpen(i, j) && !done[i, j])
                {
                    bool[,] area = Reach(new GridPos(i, j));
                    int count = CountReached(area);
                    for (int x = 0; x < xBlocks; x++)
                    {
                        for (int y = 0; y < yBlocks; y++)
                        {
                            if (area[x, y])
                            {
                                done[x, y] = true;
                            }
                        }
                    }
                    if (count > bestCount)
                    {
                        best = area;
                        bestCount = count;
                    }
                }
            }
        }
        if (best == null)
        {
            return;
        }
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (IsOpen(i, j) && !best[i, j])
                {
                    gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Destructible);
                }
            }
        }
    }

    /// <summary>
    /// A start with open ground all around it, if any (chosen at random among them), else any
    /// open block, else (-1, -1).
    /// </summary>
    protected GridPos PickStart()
    {
        List<GridPos> roomy = new List<GridPos>();
        List<GridPos> open = new List<GridPos>();
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (!IsOpen(i, j))
                {
                    continue;
                }
                open.Add(new GridPos(i, j));
                bool clear = true;
                for (int x = i - 1; x <= i + 1; x++)
                {
                    for (int y = j - 1; y <= j + 1; y++)
                    {
                        if (!IsOpen(x, y))
                        {
                            clear = false;
                        }
                    }
                }
                if (clear)
                {
                    roomy.Add(new GridPos(i, j));
                }
            }
        }
        if (roomy.Count > 0)
        {
            return roomy[Rand(0, roomy.Count)];
        }
        if (open.Count > 0)
        {
            return open[Rand(0, open.Count)];
        }
        return new GridPos(-1, -1);
    }

    /// <summary>
    /// Lays out a fixed level from text rows, the first row at the top (y = yBlocks - 1):
    /// '#' wall, '.' floor, '~' water (fliers only), '=' bridge, '%' destroyed floor (a hole, neither
    /// floor nor wall). Returns the block marked 'S' (a floor), or (-1, -1).
    /// </summary>
    protected GridPos LayOut(string[] _rows)
    {
        gridLevel.ResetGrid();
        GridPos start = new GridPos(-1, -1);
        for (int row = 0; row < _rows.Length && row < yBlocks; row++)
        {
            int y = yBlocks - 1 - row;
            for (int x = 0; x < _rows[row].Length && x < xBlocks; x++)
            {
                GridFlags flags = GridFlags.Destructible;
                switch (_rows[row][x])
                {
                    case '.':
                        flags = GridFlags.Passable;
                        break;
                    case 'S':
                        flags = GridFlags.Passable;
                        start = new GridPos(x, y);
                        break;
                    case '~':
                        flags = GridFlags.Flyable;
                        break;
                    case '=':
                        flags = GridFlags.Passable | GridFlags.Bridge;
                        break;
                    case '%':
                        flags = GridFlags.DestroyedFloor;
                        break;
                }
                gridLevel.SetGridFlags(new GridPos(x, y), flags);
            }
        }
        return start;
    }
}
