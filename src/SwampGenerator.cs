/*
 * Generates a swamp. The grid is first made entirely Passable, then up to roomNumber square
 * patches of Flyable cells are stamped, each needing a one-cell gap from the others. Finally,
 * plant enemies are queued through EventManager on random clear cells. The start position from
 * base.Generate is returned unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/* A 19x10 or 20x10 or 18x10 swamp of plants. */
public class SwampGenerator : GeneratorBase
{
    readonly int roomNumber;
    int maxRoomSize;
    readonly int numPlants;
    readonly bool roomOverlap; //Do rooms overlap?

    /// <summary>
    /// maxRoomSize is raised to 2 because the first size draw, Range(2, maxRoomSize + 1), uses 2 as
    /// its lower bound.
    /// </summary>
    public SwampGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _maxRoomSize, int _numPlants)
    {
        roomNumber = _roomNumber;
        numPlants = _numPlants;
        maxRoomSize = _maxRoomSize;
        if (maxRoomSize < 2)
        {
            maxRoomSize = 2;
        }
        roomOverlap = false;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos playerStartPos = base.Generate(_gridLevel);
        gridLevel.ResetGrid();
        // Every cell starts Passable, and the overlap test below treats any cell lacking Passable
        // as already taken by a patch.
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                GridPos newPos = new GridPos(x, y);
                gridLevel.SetGridFlags(newPos, GridFlags.Passable);
            }
        }
        
        List<Vector3> enemyPositions = new List<Vector3>();
		int lastDirt = 1;
		for (int room = 0; room < roomNumber; room++)
        {
            lastDirt = gridLevel.CountDirt();

            int roomX, roomY;
            int roomSize = Recipe.Range(2, maxRoomSize + 1, RandomType.DungeonLayout);
            // Corners start at 1, so the margin tested from roomX - 1 stays at index 0 or above.
            roomX = Recipe.Range(1, xBlocks - roomSize, RandomType.DungeonLayout);
            roomY = Recipe.Range(1, yBlocks - roomSize, RandomType.DungeonLayout);
            if (!roomOverlap)
            {
                bool bool1 = true;
                int forever = 150;
                // The patch and its one-cell ring must all still carry Passable. On failure, size
                // and corner are redrawn, the redraw also allowing size 1; if all 150 tries fail,
                // this round places no patch.
                while (bool1 && forever > 0)
                {
                    forever--;
                    bool1 = false;
                    for (int i2 = roomX - 1; i2 < roomX + roomSize + 1; i2++)
                    {
                        for (int j2 = roomY - 1; j2 < roomY + roomSize + 1; j2++)
                        {
                            if ((gridLevel.GetGridFlags(new GridPos(i2, j2)) & GridFlags.Passable) == 0)
                            {
                                bool1 = true;
                            }
                        }
                    }
                    if (!bool1)
                    {
                        // Setting forever to 0 ends the retries after a successful placement.
                        forever = 0;
                        GridPos gp = new GridPos();

                        for (int i = roomX; i < roomX + roomSize; i++)
                        {
                            for (int j = roomY; j < roomY + roomSize; j++)
                            {
                                gp.x = i;
                                gp.y = j;

                                bool newb = true;
                                // Each of the four corner cells is left Passable on a coin flip,
                                // rounding the patch. A 1x1 patch is its own corner, so it appears
                                // only half the time.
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
                                    gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Flyable);
                                }
                            }
                        }
                    }
                    else
                    {
                        roomSize = Recipe.Range(1, maxRoomSize + 1, RandomType.DungeonLayout);
                        roomX = Recipe.Range(1, xBlocks - roomSize, RandomType.DungeonLayout);
                        roomY = Recipe.Range(1, yBlocks - roomSize, RandomType.DungeonLayout);
                    }
                }
            }
            else
            {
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

                        gridLevel.SetGridFlags(gp, GridFlags.Flyable);
                    }
                }
            }
        }
        // The plant count is capped at CountDirt minus 80; for example, CountDirt 150 and
        // numPlants 100 give 70. If CountDirt is below 80, the count goes negative and no plants
        // are placed.
        int tempPlants = numPlants;
        if(tempPlants + 80 > gridLevel.CountDirt())
        {
            tempPlants = gridLevel.CountDirt() - 80;
        }
        // Plant appears twice, so it takes two of the six index slots and each other type takes
        // one.
        List<Type> plantPool = new List<Type> { typeof(Plant), typeof(Plant), typeof(PoisonPlant), typeof(BarbPlant), typeof(ManaBurnPlant), typeof(AcidPlant) };
        while (tempPlants > 0)
        {
            tempPlants--;
            GridPos rand = gridLevel.GetRandomClearGridPos(RandomType.PlantPlacement);
            // Occupied is ORed in, keeping the cell's existing flags, before the spawn event for
            // that cell is queued.
            gridLevel.SetGridFlags(rand, gridLevel.GetGridFlags(rand) | GridFlags.Occupied);
            int randInt = Recipe.Range(0, plantPool.Count, RandomType.PlantChoice);
            EventManager.AddEvent(new EnemySpawnEvent(plantPool[randInt], 11, gridLevel, rand, null));
        }

        return playerStartPos;
    }
}
