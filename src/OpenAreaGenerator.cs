/// <summary>
/// An open cave floor broken by rock: the whole inside of the level is open ground, then
/// _obstacleNumber clumps of rock (_minSize to _maxSize blocks across) are dropped on it. A clump
/// that would cut part of the floor off, or leave less than two thirds of it open, is left out;
/// without _overlap clumps keep a block apart. Levels under 10 blocks across (small side rooms)
/// use every block, with no ring of rock.
/// </summary>
public class OpenAreaGenerator : CarvedGeneratorBase
{
    protected int obstacleNumber;
    protected int minSize;
    protected int maxSize;
    protected bool overlap;

    public OpenAreaGenerator(int _obstacleNumber, int _xBlocks, int _yBlocks, int _minSize, int _maxSize, bool _overlap)
    {
        obstacleNumber = _obstacleNumber;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
        minSize = _minSize < 1 ? 1 : _minSize;
        maxSize = _maxSize < minSize ? minSize : _maxSize;
        overlap = _overlap;
        keepRing = _xBlocks >= 10 && _yBlocks >= 10;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        gridLevel.ResetGrid();
        CarveRect(0, 0, xBlocks, yBlocks, GridFlags.Passable);
        PlaceObstacles(GridFlags.Destructible, obstacleNumber);
        return PickStart();
    }

    /// <summary>
    /// Drops up to _count clumps of _flags, each kept only if the floor stays in one piece and at
    /// least two thirds of it stays open.
    /// </summary>
    protected void PlaceObstacles(GridFlags _flags, int _count)
    {
        int minOpen = CountOpen() * 2 / 3;
        for (int n = 0; n < _count; n++)
        {
            int width = Rand(minSize, maxSize + 1);
            int height = Rand(minSize, maxSize + 1);
            int edge = keepRing ? 1 : 0;
            int x = Rand(edge, xBlocks - edge - width + 1);
            int y = Rand(edge, yBlocks - edge - height + 1);
            if (!overlap && !FloorAround(x, y, width, height))
            {
                continue;
            }
            GridFlags[,] saved = Save(x, y, width, height);
            CarveRect(x, y, width, height, _flags);
            if (CountOpen() < minOpen || !AllConnected())
            {
                Restore(x, y, saved);
            }
        }
    }

    bool FloorAround(int _x, int _y, int _width, int _height)
    {
        for (int i = _x - 1; i <= _x + _width; i++)
        {
            for (int j = _y - 1; j <= _y + _height; j++)
            {
                if (Inside(i, j) && !IsOpen(i, j))
                {
                    return false;
                }
            }
        }
        return true;
    }

    protected GridFlags[,] Save(int _x, int _y, int _width, int _height)
    {
        GridFlags[,] saved = new GridFlags[_width, _height];
        for (int i = 0; i < _width; i++)
        {
            for (int j = 0; j < _height; j++)
            {
                if (Inside(_x + i, _y + j))
                {
                    saved[i, j] = gridLevel.GetGridFlags(new GridPos(_x + i, _y + j));
                }
            }
        }
        return saved;
    }

    protected void Restore(int _x, int _y, GridFlags[,] _saved)
    {
        for (int i = 0; i < _saved.GetLength(0); i++)
        {
            for (int j = 0; j < _saved.GetLength(1); j++)
            {
                Set(_x + i, _y + j, _saved[i, j]);
            }
        }
    }
}
