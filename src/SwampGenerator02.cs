/*
 * Generates a swamp grid with no enemies. Everything starts Passable, then each of roomNumber
 * rounds places a square patch whose cells are each Flyable or Destructible on a coin flip.
 * Without overlap, a patch needs a free test area and gets up to 150 redraws. With overlap, it
 * first resets a one-cell ring around itself to Passable and then stamps over whatever lies there.
 * The start position from base.Generate is returned unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// A 27x10 swamp. 
/// </summary>
public class SwampGenerator02 : GeneratorBase
{
    private int roomNumber;
    int numPlants;
    int maxRoomSize;
    readonly int minRoomSize;
    bool roomOverlap;

    /// <summary>
    /// Only maxRoomSize is clamped to at least 2; minRoomSize feeds every size draw as given.
    /// </summary>
    public SwampGenerator02(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap)
    {
        roomNumber = _roomNumber;
        maxRoomSize = _maxRoomSize;
        minRoomSize = _minRoomSize;
        if (maxRoomSize < 2)
        {
            maxRoomSize = 2;
        }
        roomOverlap = _roomOverlap;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos playerGridPos = base.Generate(_gridLevel);
        gridLevel.ResetGrid();
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
            }
        }
        
        List<Vector3> enemyGridPositions = new List<Vector3>();
        int lastDirt = 999;
        // Threshold for the refill check: 27 x 10 = 270 / 2.1 = 128.57, floored to 128.
        int tryCount = Mathf.FloorToInt(xBlocks * yBlocks / 2.1f);
        for (int room = 0; room < roomNumber; room++)
        {
            lastDirt = gridLevel.CountDirt();
            // Before each patch, if CountDirt is under tryCount, the whole grid is set back to
            // Passable, erasing every patch laid so far, and patching continues from this round.
            if(lastDirt < tryCount)
            {
                for (int x = 0; x < xBlocks; x++)
                {
                    for (int y = 0; y < yBlocks; y++)
                    {
                        gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Passable);
                    }
                }
            }
            int roomX, roomY;
            int roomSize = Recipe.Range(minRoomSize, maxRoomSize + 1, RandomType.DungeonLayout);
            // The first corner draw may start at 0, while redraws after a failed test start at 1.
            roomX = Recipe.Range(0, xBlocks - roomSize, RandomType.DungeonLayout);
            roomY = Recipe.Range(0, yBlocks - roomSize, RandomType.DungeonLayout);
            if (!roomOverlap)
            {
                bool bool1 = true;
                int forever = 150;
                while (bool1 && forever > 0)
                {
                    forever--;
                    bool1 = false;
                    // The test covers the footprint plus one extra column and row on the high
                    // side. A room is placed only if none of those tiles is Flyable or
                    // Destructible.
                    for (int i2 = roomX; i2 < roomX + roomSize + 1; i2++)
                    {
                        for (int j2 = roomY; j2 < roomY + roomSize + 1; j2++)
                        {
                            // Because only the high side is included, a new patch may touch an
                            // existing one on that patch's high-x or high-y side, but never on its
                            // low side.
                            if ((gridLevel.GetGridFlags(new GridPos(i2, j2)) & GridFlags.Flyable) > 0 || (gridLevel.GetGridFlags(new GridPos(i2, j2)) & GridFlags.Destructible) > 0)
                            {
                                bool1 = true;
                            }
                        }
                    }
                    if (!bool1)
                    {
                        // forever = 0 stops the retries once a patch is laid.
                        forever = 0;
                        GridPos gp = new GridPos();

                        for (int i = roomX; i < roomX + roomSize; i++)
                        {
                            for (int j = roomY; j < roomY + roomSize; j++)
                            {
                                gp.x = i;
                                gp.y = j;

                                bool newb = true;
                                // Corner cells are each skipped on a coin flip. Every placed cell
                                // gets a second flip: 1 makes it Destructible and 0 makes it
                                // Flyable.
                                if (i == roomX || i == roomX + roomSize - 1)
                                {
                                    if (j == roomY || j == roomY + roomSize - 1)
                                    {
                                        if (Recipe.Range(0, 2, RandomType.DungeonLayout) == 1)
                                        {
                                            newb = false;
                                        }
                                    }
                                }
                                if (newb)
                                {
                                    if (Recipe.Range(0, 2, RandomType.DungeonLayout) == 1)
                                    {
                                        gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Destructible);
                                    }
                                    else
                                    {
                                        gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Flyable);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // After a failed test, size and corner are redrawn; if all 150 tries fail,
                        // this round places nothing.
                        roomSize = Recipe.Range(minRoomSize, maxRoomSize + 1, RandomType.DungeonLayout);
                        roomX = Recipe.Range(1, xBlocks - roomSize, RandomType.DungeonLayout);
                        roomY = Recipe.Range(1, yBlocks - roomSize, RandomType.DungeonLayout);
                    }
                }
            }
            else
            {
                // In overlap mode, the ring and footprint are reset to Passable, skipping cells
                // outside the grid. The footprint is then filled by coin flip, with no corners
                // left out, overwriting any earlier patch there.
                GridPos gp = new GridPos();
                for (int i = roomX - 1; i < roomX + roomSize + 1; i++)
                {
                    for (int j = roomY - 1; j < roomY + roomSize + 1; j++)
                    {
                        gp.x = i;
                        gp.y = j;

                        if (gridLevel.InBounds(gp))
                        {
                            gridLevel.SetGridFlags(gp, GridFlags.Passable);
                        }
                    }
                }
                for (int i = roomX; i < roomX + roomSize; i++)
                {
                    for (int j = roomY; j < roomY + roomSize; j++)
                    {
                        gp.x = i;
                        gp.y = j;
                        if (Recipe.Range(0, 2, RandomType.DungeonLayout) == 1)
                        {
                            gridLevel.SetGridFlags(gp, GridFlags.Destructible);
                        }
                        else
                        {
                            gridLevel.SetGridFlags(gp, GridFlags.Flyable);
                        }
                    }
                }
            }
        }

        return playerGridPos;
    }
}
