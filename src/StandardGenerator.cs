using System.Collections.Generic;

/// <summary>
/// Rooms joined by corridors. Square rooms of _minRoomSize to _maxRoomSize blocks are dug until
/// about half of the level is open, each one joined to the one before by an L-shaped corridor, so
/// every room is reachable. Without _roomOverlap a room needs a ring of rock around it (after 100
/// failed tries it may overlap anyway).
/// </summary>
public class StandardGenerator : CarvedGeneratorBase
{
    protected int minRoomSize;
    protected int maxRoomSize;
    protected bool roomOverlap;

    public StandardGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize)
        : this(_xBlocks, _yBlocks, _minRoomSize, _maxRoomSize, true)
    {
    }

    public StandardGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap)
    {
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
        minRoomSize = _minRoomSize < 1 ? 1 : _minRoomSize;
        maxRoomSize = _maxRoomSize < minRoomSize ? minRoomSize : _maxRoomSize;
        roomOverlap = _roomOverlap;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        gridLevel.ResetGrid();
        int target = (xBlocks - 2) * (yBlocks - 2) / 2;
        GridPos lastCentre = new GridPos(-1, -1);
        int tries = 0;
        while (CountOpen() < target && tries < 1000)
        {
            tries++;
            int size = Rand(minRoomSize, maxRoomSize + 1);
            int x = Rand(1, xBlocks - 1 - size);
            int y = Rand(1, yBlocks - 1 - size);
            if (!roomOverlap && tries < 100 && !RockAround(x, y, size))
            {
                continue;
            }
            CarveRect(x, y, size, size, GridFlags.Passable);
            GridPos centre = new GridPos(x + size / 2, y + size / 2);
            if (lastCentre.x >= 0)
            {
                CarvePath(lastCentre, centre);
            }
            lastCentre = centre;
        }
        KeepLargestArea();
        return PickStart();
    }

    bool RockAround(int _x, int _y, int _size)
    {
        for (int i = _x - 1; i <= _x + _size; i++)
        {
            for (int j = _y - 1; j <= _y + _size; j++)
            {
                if (IsOpen(i, j))
                {
                    return false;
                }
            }
        }
        return true;
    }
}
