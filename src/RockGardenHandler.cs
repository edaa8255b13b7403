/*
 * Adds two rules to a rock-garden level. Any boss spawn clears the walls around its cell. Each
 * player level-up below 10 turns two random walls of the main grid into Golems.
 */
using System;
using System.Collections.Generic;

public class RockGardenHandler : GameEventHandler
{
    /// <summary>
    /// This is the grid given at construction; level-up spawns always go to it, whatever grid is
    /// current.
    /// </summary>
    GridLevel mainGrid;

    public RockGardenHandler(GridLevel _mainGrid) : base(10)
    {
        mainGrid = _mainGrid;
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if(_event.enemyType.IsSubclassOf(typeof(EnemyBoss)))
        {
            // The loops cover the 3 by 3 block centred on the spawn cell, skipping cells out of
            // bounds. For a spawn at (4, 7) they visit 3..5 by 6..8.
            for(int y = _event.gridX - 1; y < _event.gridX + 2; y++)
            {
                for(int x = _event.gridY - 1; x < _event.gridY + 2; x++)
                {
                    if(_event.parentLevel.InBounds(y, x) && _event.parentLevel.IsWall(y, x))
                    {
                        EventManager.AddEvent(new WallRemoveEvent(_event.parentLevel, new GridPos(y, x)));
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if(_event.player.Level < 10)
        {
            for(int i = 0; i < 2; i++)
            {
                int xPos, yPos;

                // The wall list is rebuilt on each of the two passes.
                List<GridPos> possibleWalls = new List<GridPos>();

                for(xPos = 0; xPos < mainGrid.xBlocks; xPos++)
                {
                    for(yPos = 0; yPos < mainGrid.yBlocks; yPos++)
                    {
                        if(mainGrid.IsWall(xPos, yPos))
                        {
                            possibleWalls.Add(new GridPos(xPos, yPos));
                        }
                    }
                }

                // If the grid has no walls, the position stays at (-1, -1) and the Golem spawn is
                // still queued with it.
                xPos = -1;
                yPos = -1;
                if(possibleWalls.Count > 0)
                {
                    int index = Recipe.Range(0, possibleWalls.Count, RandomType.DungeonLayout);
                    xPos = possibleWalls[index].x;
                    yPos = possibleWalls[index].y;

                    // Remove the wall
                    if(mainGrid.IsWall(xPos, yPos))
                    {
                        EventManager.AddEvent(new WallRemoveEvent(mainGrid, new GridPos(xPos, yPos)));
                    }
                }

                // Summon enemy at xPos, yPos
                EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), _event.player.Level, mainGrid, new GridPos(xPos, yPos), null));

                // The animation is queued only when the main grid is on screen.
                if(GameManager.gridManager.CurrentGrid == mainGrid)
                {
                    EventManager.AddEvent(new AnimCastFailEvent(new GridPos(xPos, yPos), 0.0f));
                }
            }
        }
    }
}
