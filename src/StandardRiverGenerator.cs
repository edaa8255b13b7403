/*
 * Builds a level split by a winding band of Flyable cells. Square rooms are carved on both sides,
 * and straight corridors run from each room toward the edges. Next the band is drawn through the
 * middle, one whole row or column across it is made Passable as a bridge, and a 3x3 start area is
 * opened away from the band. Generate repeats the whole attempt from ResetGrid until the Passable
 * cells form at most one connected group. MakeCorridor is the walking helper that each room calls
 * four times, and all steps write into the inherited gridLevel using xBlocks and yBlocks.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
/* Standard River, similar to some 07 levels. 
 * Rooms are generated, building a corridor out from them, far from one another, and from the walls of the level. */

public class StandardRiverGenerator : GeneratorBase
{
    int minRoomSize;
    int maxRoomSize;
    /// <summary>
    /// In this generator, the first two squares of movement in one direction, without randomness present
    /// </summary>
    readonly int riverTwist;
    readonly bool roomOverlap; //Do rooms overlap?

    /// <summary>
    /// riverTwist is raised to at least 2, so the band always runs at least two cells before it may
    /// shift sideways.
    /// </summary>
    public StandardRiverGenerator(int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, int _riverTwist)
    {
        minRoomSize = _minRoomSize;
        maxRoomSize = _maxRoomSize;
        roomOverlap = true;
        riverTwist = _riverTwist;
        if (riverTwist < 2)
        {
            riverTwist = 2;
        }
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    /// <summary>
    /// Creates a corridor in a direction from a GridPos to the walls of the level's grid
    /// </summary>
    /// <param name="_startPos">_start position.</param>
    /// <param name="_diffX">amount X changes each iteration.  </param>
    /// <param name="_diffY">Amount Y changes each iteration.</param>
    public virtual void MakeCorridor(GridPos _startPos, int _diffX, int _diffY, int _forbidX, int _forbidY)
    {
        // The walk uses a copy, so Generate can pass the same startPos to all four directions
        // without earlier walks moving it.
        GridPos startPos = new GridPos(_startPos.x, _startPos.y);
        bool enemy = false;

        // Each pass carves the current cell before stepping, so the start cell is always carved,
        // even when the first step ends the walk.
        while (gridLevel.InBounds(startPos))
        {
            if (gridLevel.IsWall(startPos.x, startPos.y)) { 
                enemy = true;
            }

            gridLevel.SetGridFlags(startPos, GridFlags.Passable);
            startPos.x += _diffX;
            startPos.y += _diffY;
            // Stepping onto column 0 or xBlocks - 1 moves the cursor to -1, off the grid, so the
            // walk ends before carving that border cell. Rows 0 and yBlocks - 1 are handled the
            // same way.
            if(startPos.x == 0 || startPos.x == xBlocks - 1)
            {
                startPos.x = -1;
            }
            if(startPos.y == 0 || startPos.y == yBlocks - 1)
            {
                startPos.y = -1;
            }
            // A corridor running along y stops once its column is within 2 of forbidX; with riverX
            // 9 that means columns 7 to 11.
            if(Mathf.Abs(startPos.x - _forbidX) <= 2 && _diffY != 0)
            {
                startPos.x = -1;
            }
            // The opposite axis carries the -5 sentinel, and no cell in the grid is within 2 of
            // -5. So with a vertical band, corridors along x never stop here; they cross the
            // band's column, and the band is drawn over those cells later.
            if(Mathf.Abs(startPos.y - _forbidY) <= 2 && _diffX != 0)
            {
                startPos.x = -1;
            }
        }
    }

    /// <summary>
    /// The start from base.Generate is only a placeholder; each attempt replaces it with a new pick
    /// near its end.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel) //Generate the River level
    {
        GridPos playerStartPos = base.Generate(_gridLevel);
        bool endLoop = false;
        // Each pass is one full attempt from ResetGrid, and the loop ends only when the
        // connectivity test at the bottom passes.
        while (!endLoop)
        {
            gridLevel.ResetGrid();
            
            List<Vector3> enemyPositions = new List<Vector3>();
            int lastDirt = 1;

            // Carving target: for a 20 x 20 grid, 400 / 2.1 = 190.47, floored to 190.
            int halfBlocks = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
            // -5 marks the axis that has no band. Distance tests against it only match near the
            // low edge; for example, the room test rejects roomY 0 only when roomSize is 5 or
            // more.
            int riverX = -5;
            int riverY = -5;
            // A coin flip picks the axis. A result of 1 puts a vertical band at column xBlocks / 2
            // - 1 (9 for 20 columns); otherwise the band is horizontal at row yBlocks / 2 - 1.
            if(Recipe.Range(0,2, RandomType.DungeonLayout) == 1)
            {
                riverX = gridLevel.xBlocks / 2 - 1;
            }
            else
            {
                riverY = gridLevel.yBlocks / 2 - 1;
            }
            while (gridLevel.CountDirt() < halfBlocks)
            {
                // If the last room added nothing, the grid is wiped and carving restarts within
                // this attempt. lastDirt starts at 1, so a first count of 0 is not read as a
                // stall.
                if (lastDirt == gridLevel.CountDirt())
                {
                    gridLevel.ResetGrid();
                }
                lastDirt = gridLevel.CountDirt();

                int roomX, roomY;
                int roomSize = Recipe.Range(minRoomSize, maxRoomSize + 1, RandomType.DungeonLayout);
                roomX = Recipe.Range(0, xBlocks - roomSize + 1, RandomType.DungeonLayout);
                roomY = Recipe.Range(0, yBlocks - roomSize + 1, RandomType.DungeonLayout);
                // Redraws the corner until its distance from the band axis is greater than
                // roomSize on both coordinates. Only the corner is tested: with riverX 9 and
                // roomSize 3, roomX 6 to 12 is rejected, so a room spans at most 5 to 7 on the
                // left or starts at 13 on the right.
                while (Mathf.Abs(roomX - riverX) <= roomSize || Mathf.Abs(roomY - riverY) <= roomSize)
                {
                    roomX = Recipe.Range(0, xBlocks - roomSize + 1, RandomType.DungeonLayout);
                    roomY = Recipe.Range(0, yBlocks - roomSize + 1, RandomType.DungeonLayout);
                }
                if (!roomOverlap)
                {
                    bool bool1 = true;
                    int forever = 150;
                    while (bool1 && forever > 0)
                    {
                        forever--;
                        bool1 = false;
                        if (!bool1)
                        {
                            forever = 0;
                            GridPos gp = new GridPos();

                            for (int i = roomX; i < roomX + roomSize; i++)
                            {
                                if (forever == 1)
                                {
                                    break;
                                }
                                for (int j = roomY; j < roomY + roomSize; j++)
                                {
                                    gp.x = i;
                                    gp.y = j;

                                    gridLevel.SetGridFlags(gp, GridFlags.Passable);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Rooms are stamped with no overlap test, so they can merge with earlier rooms
                    // and corridors.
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
                // Picks a cell inside the room and rounds each coordinate down to even. For
                // example, roomX 4 with roomSize 3 draws from Range(5, 7), giving 5 or 6, which
                // become 4 or 6.
                roomX = Recipe.Range(roomX + 1, roomX + roomSize, RandomType.DungeonLayout) / 2 * 2;
                roomY = Recipe.Range(roomY + 1, roomY + roomSize, RandomType.DungeonLayout) / 2 * 2;
                GridPos startPos = new GridPos(roomX, roomY);
                // One straight corridor leaves that cell in each of the four directions, each
                // stopped by the border and band rules in MakeCorridor.
                MakeCorridor(startPos, -1, 0, riverX, riverY);
                MakeCorridor(startPos, 1, 0, riverX, riverY);
                MakeCorridor(startPos, 0, -1, riverX, riverY);
                MakeCorridor(startPos, 0, 1, riverX, riverY);
            } //While loop
            int linecheckX, linecheckY, diffX, diffY;
            // A vertical band starts in row 0, at a column offset by Range(0, 3) from riverX - 1,
            // and walks toward higher y. A horizontal band starts in column 0 and walks toward
            // higher x.
            if (riverX > -1)
            {
                linecheckX = riverX - 1 + Recipe.Range(0, 3, RandomType.DungeonLayout);
                linecheckY = 0;
                diffX = 0;
                diffY = 1;
            }
            else
            {
                linecheckX = 0;
                linecheckY = riverY - 1 + Recipe.Range(0, 3, RandomType.DungeonLayout);
                diffX = 1;
                diffY = 0;
            }
            // This local countdown shadows the field and is reset to the field's value after every
            // sideways shift.
            int riverTwist = this.riverTwist;
            while (gridLevel.InBounds(linecheckX, linecheckY))
            {
                // The cell is marked before the step, so every row (or column) the band crosses
                // holds at least one Flyable cell.
                gridLevel.SetGridFlags(new GridPos(linecheckX, linecheckY), GridFlags.Flyable);
                riverTwist--;
                // When the countdown reaches 0, a coin flip decides whether to shift one cell
                // toward the axis, or to a random side when already on it. Because shifts always
                // head back toward riverX, the band stays within one cell of the axis.
                if(riverTwist <= 0 && Recipe.Range(0,2, RandomType.DungeonLayout) == 0)
                {
                    riverTwist = this.riverTwist;
                    if(diffX == 0)
                    {
                        if(linecheckX < riverX)
                        {
                            linecheckX++;
                        }
                        else if(linecheckX > riverX)
                        {
                            linecheckX--;
                        }
                        else if(linecheckX == riverX)
                        {
                            if(Recipe.Range(0,2, RandomType.DungeonLayout) == 0)
                            {
                                linecheckX--;
                            }
                            else
                            {
                                linecheckX++;
                            }
                        }
                    }
                    else if(diffY == 0)
                    {
                        if(linecheckY < riverY)
                        {
                            linecheckY++;
                        }
                        else if(linecheckY > riverY)
                        {
                            linecheckY--;
                        }
                        else if(linecheckY == riverY)
                        {
                            if(Recipe.Range(0,2, RandomType.DungeonLayout) == 0)
                            {
                                linecheckY--;
                            }
                            else
                            {
                                linecheckY++;
                            }
                        }
                    }
                    // The shifted cell in the same line is also marked, so the band stays
                    // connected and that line holds two Flyable cells.
                    gridLevel.SetGridFlags(new GridPos(linecheckX, linecheckY), GridFlags.Flyable);
                }
                linecheckX += diffX;
                linecheckY += diffY;
            }
            linecheckX = -1;
            linecheckY = -1;
            bool bool2 = false;
            while (!bool2)
            {
                // For a vertical band, random rows are drawn until one has exactly one Flyable
                // cell and a clear cell on each side of riverX. The bridge therefore never falls
                // on a row where the band shifted.
                if (riverX >= 0)
                {
                    int leftX = -1;
                    int rightX = -1;
                    int randCount = 0;
                    while (leftX < 0 || rightX < 0 || randCount > 1)
                    {
                        leftX = -1;
                        rightX = -1;
                        randCount = 0;
                        linecheckY = Recipe.Range(0, gridLevel.yBlocks, RandomType.DungeonLayout);
                        for (int i = 0; i < gridLevel.xBlocks; i++)
                        {
                            // Band cells are counted and then skipped, so they are never recorded
                            // as the clear cells on either side.
                            if((gridLevel.GetGridFlags(new GridPos(i, linecheckY)) & GridFlags.Flyable) > 0)
                            {
                                randCount++;
                                continue;
                            }
                            if (gridLevel.IsClear(i, linecheckY))
                            {
                                if (i < riverX)
                                {
                                    leftX = i;
                                }
                                if (i > riverX)
                                {
                                    rightX = i;
                                }
                            }
                        }
                    }
                    // The chosen row becomes a Passable line across the whole width. Band cells
                    // keep Flyable with Passable added, and every other cell is set to Passable
                    // alone.
                    for (int i = 0; i < gridLevel.xBlocks; i++)
                    {
                        if ((gridLevel.GetGridFlags(new GridPos(i, linecheckY)) & GridFlags.Flyable) > 0)
                        {
                            gridLevel.SetGridFlags(new GridPos(i, linecheckY), gridLevel.GetGridFlags(new GridPos(i, linecheckY)) | GridFlags.Passable);
                        }
                        else
                        {
                            gridLevel.SetGridFlags(new GridPos(i, linecheckY), GridFlags.Passable);
                        }
                    }
                    bool2 = true;
                }
                else
                {
                    // The horizontal band mirrors the branch above with rows and columns swapped;
                    // downY and upY hold clear cells below and above riverY.
                    int downY = -1;
                    int upY = -1;
                    int randCount = 0;
                    while (downY < 0 || upY < 0 || randCount > 1)
                    {
                        downY = -1;
                        upY = -1;
                        randCount = 0;
                        linecheckX = Recipe.Range(0, gridLevel.xBlocks, RandomType.DungeonLayout);
                        for (int i = 0; i < gridLevel.yBlocks; i++)
                        {
                            if ((gridLevel.GetGridFlags(new GridPos(linecheckX, i)) & GridFlags.Flyable) > 0)
                            {
                                randCount++;
                                continue;
                            }
                            if(gridLevel.IsClear(linecheckX, i))
                            {
                                if (i < riverY)
                                {
                                    downY = i;
                                }
                                if (i > riverY)
                                {
                                    upY = i;
                                }
                            }
                        }
                    }
                    for (int i = 0; i < gridLevel.yBlocks; i++)
                    {
                        if ((gridLevel.GetGridFlags(new GridPos(linecheckX, i)) & GridFlags.Flyable) > 0)
                        {
                            gridLevel.SetGridFlags(new GridPos(linecheckX, i), gridLevel.GetGridFlags(new GridPos(linecheckX, i)) | GridFlags.Passable);
                        }
                        else
                        {
                            gridLevel.SetGridFlags(new GridPos(linecheckX, i), GridFlags.Passable);
                        }
                    }
                    bool2 = true;
                }
            }
            bool bool3 = false;
            while(!bool3)
            {
                // Redraws until the start is at least 4 away from the band axis. Against the -5
                // sentinel even coordinate 0 is 5 away, so only the band's own axis limits the
                // pick.
                playerStartPos = gridLevel.GetRandomClearGridPos(2, RandomType.PlayerPlacement);
                bool3 = true;
                if (Mathf.Abs(playerStartPos.x - riverX) < 4 || Mathf.Abs(playerStartPos.y - riverY) < 4)
                {
                    bool3 = false;
                }
            }
            if (bool3)
            {
                // Sets the 3x3 block around the start to Passable; for example, start (4, 12)
                // opens x 3 to 5 and y 11 to 13.
                for (int i = playerStartPos.x - 1; i < playerStartPos.x + 2; i++)
                {
                    for (int j = playerStartPos.y - 1; j < playerStartPos.y + 2; j++)
                    {
                        gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable);
                    }
                }
            }

            // The attempt is kept only if CountContiguousBlocks returns at most one Passable
            // group. Otherwise everything, including the band axis, is generated again.
            if (gridLevel.CountContiguousBlocks(GridFlags.Passable).Count <= 1)
            {
                endLoop = true;
            }
        } //While loop
       return playerStartPos;
    }
}
