/*
 * Generates a level mirrored four ways. Rooms and corridors are carved in the quadrant of low x
 * and low y until CountDirt reaches a target, and that quadrant is then reflected into the other
 * three. In inverse mode, every cell without Passable becomes Destructible, and every third row
 * plus the two middle columns are opened. The player start is the last cell in scan order whose
 * whole 3x3 block passes SuitableStartPos; if no cell passes, the base.Generate value is kept.
 */
using System.Collections.Generic;
using UnityEngine;
/* Standard Symmetry, similar to some 07 levels. 
 * Rooms are generated, building a corridor out from them, close to one another, and always to the center from the wall.
 * Width: 20 Blocks
 * Height: 20 Blocks */

public class SymmetryGenerator : GeneratorBase
{
    readonly int minRoomSize;
    readonly int maxRoomSize;
    readonly bool roomOverlap; //Do rooms overlap?
    readonly bool inverse;

    /// <summary>
    /// No bounds are clamped; minRoomSize and maxRoomSize feed the size draws unchanged.
    /// </summary>
    public SymmetryGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap, bool _inverse)
    {
        minRoomSize = _minRoomSize;
        maxRoomSize = _maxRoomSize;
        roomOverlap = _roomOverlap;
        inverse = _inverse;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos playerStartPos = base.Generate(_gridLevel);

        gridLevel.ResetGrid();
        
        List<Vector3> enemyPositions = new List<Vector3>();
        int lastDirt = 1;

        // Carving target: for 20 x 20, 400 / 2.1 = 190.47, floored to 190.
        int halfBlocks = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
        while (gridLevel.CountDirt() < halfBlocks)
        {
            // If the last room added nothing, the grid is wiped and carving restarts. lastDirt
            // starts at 1, so a first count of 0 is not read as a stall.
            if (lastDirt == gridLevel.CountDirt())
            {
                gridLevel.ResetGrid();
            }
            lastDirt = gridLevel.CountDirt();

            int roomX, roomY;
            int roomSize = Recipe.Range(minRoomSize, maxRoomSize + 1, RandomType.DungeonLayout);
            // The first corner draw stays inside the low quadrant; for example, xBlocks 20 with
            // roomSize 3 gives Range(1, 7). Redraws after a failed test use the whole grid, and
            // with even sizes anything outside the low quadrant is overwritten by the mirror copy.
            roomX = Recipe.Range(1, xBlocks / 2 - roomSize, RandomType.DungeonLayout);
            roomY = Recipe.Range(1, yBlocks / 2 - roomSize, RandomType.DungeonLayout);
            if (!roomOverlap)
            {
                bool bool1 = true;
                int forever = 150;
                while (bool1 && forever > 0)
                {
                    forever--;
                    bool1 = false;
                    // A room is placed only if it and its one-cell ring are all wall; any non-wall
                    // cell fails the try.
                    for (int i = roomX - 1; i < roomX + roomSize + 1; i++)
                    {
                        for (int j = roomY - 1; j < roomY + roomSize + 1; j++)
                        {
                            if (!gridLevel.IsWall(i, j))
                            {
                                bool1 = true;
                            }
                        }
                    }
                    if (!bool1)
                    {
                        forever = 0;
                        GridPos gp = new GridPos();

                        for (int i = roomX; i < roomX + roomSize; i++)
                        {
                            for (int j = roomY; j < roomY + roomSize; j++)
                            {
                                gp.x = i;
                                gp.y = j;

                                gridLevel.SetGridFlags(gp, GridFlags.Passable);
                            }
                        }
                    }
                    else
                    {
                        roomSize = Recipe.Range(minRoomSize, maxRoomSize + 1, RandomType.DungeonLayout);
                        roomX = Recipe.Range(1, xBlocks - roomSize, RandomType.DungeonLayout);
                        roomY = Recipe.Range(1, yBlocks - roomSize, RandomType.DungeonLayout);
                    }
                }
            }
            else
            {
                GridPos gp = new GridPos();
                for (int i = roomX; i < roomX + roomSize; i++)
                {
                    for (int j = roomY; j < roomY + roomSize; j++)
                    {
                        gp.x = i;
                        gp.y = j;

                        gridLevel.SetGridFlags(gp, GridFlags.Passable);
                    }
                }
            }
            // Picks a cell inside the room and rounds it down to even; for example, roomX 4 with
            // roomSize 3 draws 5 or 6, which become 4 or 6.
            roomX = Recipe.Range(roomX + 1, roomX + roomSize, RandomType.DungeonLayout) / 2 * 2;
            roomY = Recipe.Range(roomY + 1, roomY + roomSize, RandomType.DungeonLayout) / 2 * 2;
            GridPos startPos = new GridPos(roomX, roomY);
            // 10 is half of the 20-block width given in the header. A start at 10 or above gets
            // one corridor with x step -1, and a start below 10 gets one with x step 1.
            if(startPos.x >= 10)
            {
                MakeCorridor(startPos, -1, 0);
            }
            if (startPos.x < 10)
            {
                MakeCorridor(startPos, 1, 0); //Build a corridor to the right
                bool bool1 = false;
                // A start below 10 also gets an x step of -1 when some cell from column 0 up to
                // the start in the same row already has Passable, but only outside inverse mode.
                for(int i = 0; i < startPos.x; i++)
                {
                    if ((gridLevel.GetGridFlags(new GridPos(i,startPos.y)) & GridFlags.Passable) > 0)
                    {
                        bool1 = true;
                    }
                }
                if(bool1 && !inverse)
                {
                    MakeCorridor(startPos, -1, 0);
                }
            }
            // The same midpoint rule is applied on y.
            if (startPos.y >= 10)
            {
                MakeCorridor(startPos, 0, -1);
            }
            if (startPos.y < 10)
            {
                MakeCorridor(startPos, 0, 1); //Build a corridor upwards
                bool bool1 = false;
                for (int i = 0; i < startPos.y; i++)
                {
                    if ((gridLevel.GetGridFlags(new GridPos(startPos.x, i)) & GridFlags.Passable) > 0)
                    {
                        bool1 = true;
                    }
                }
                if (bool1 && !inverse)
                {
                    MakeCorridor(startPos, 0, -1);
                }
            }
        } //While loop
        // Reflects each low-quadrant cell (i, j) into the other three quadrants; in 20 x 20, cell
        // (2, 3) is copied to (17, 3), (17, 16) and (2, 16). With odd sizes, the middle row or
        // column keeps whatever was carved there.
        for (int i = 0; i < xBlocks / 2; i++)
        {
            for (int j = 0; j < yBlocks / 2; j++)
            {
                GridPos gp = new GridPos(i, j);
                gridLevel.SetGridFlags(new GridPos(xBlocks - 1 - i, j), gridLevel.GetGridFlags(gp));
                gridLevel.SetGridFlags(new GridPos(xBlocks - 1 - i, yBlocks - 1 - j), gridLevel.GetGridFlags(gp));
                gridLevel.SetGridFlags(new GridPos(i, yBlocks - 1 - j), gridLevel.GetGridFlags(gp));
            }
        }
        // Inverse mode sets any cell with Passable to Passable alone and every other cell to
        // Destructible. It then opens rows 0, 3, 6 and so on, and columns xBlocks / 2 - 1 and
        // xBlocks / 2 (9 and 10 when 20 wide).
        if (inverse)
        {
            for(int x = 0; x < xBlocks; x++)
            {
                for(int y = 0; y < yBlocks; y++)
                {
                    if ((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Passable) > 0)
                    {
                        gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                    }
                    else
                    {
                        gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
                    }
                }
            }
            //Make every 3rd row walkable
            for(int y = 0; y < yBlocks; y += 3)
            {
                for(int x = 0; x < xBlocks; x++)
                {
                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                }
            }
            for (int x = xBlocks / 2 - 1; x <= xBlocks / 2; x++)
            {
                for (int y = 0; y < yBlocks; y++)
                {
                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                }
            }
        }

        // The scan keeps the last cell that qualifies, which is the one with the largest x and,
        // for that x, the largest y.
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (SuitableStartPos(new GridPos(i, j)))
                {
                    playerStartPos = new GridPos(i, j);
                }
            }
        }

        return playerStartPos;
    }

    //Checks for a 3x3 area of movement
    bool SuitableStartPos(GridPos _pos)
    {
        // The check fails if any of the nine cells is outside the grid or lacks Passable, so a
        // cell on the border never qualifies.
        bool bool1 = true;
        for (int i = _pos.x - 1; i <= _pos.x + 1; i++)
        {
            for (int j = _pos.y - 1; j <= _pos.y + 1; j++)
            {
                GridPos newPos = new GridPos(i, j);
                if (!gridLevel.InBounds(newPos))
                {
                    bool1 = false;
                }
                if (gridLevel.InBounds(newPos) && (gridLevel.GetGridFlags(newPos) & GridFlags.Passable) == 0)
                {
                    bool1 = false;
                }
            }
        }

        return bool1;
    }
}
