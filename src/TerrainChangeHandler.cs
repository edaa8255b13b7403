/*
 * Edits a level's terrain by rewriting block GridFlags. Wall additions and removals act on the
 * grid named in the event, but floor breaks and repairs act on the GridManager's current grid.
 * Each edit ends in ReApply, which runs the tileset over the whole level again, redraws the
 * likeness on petrified walls and asks the path manager for a fresh path. Removing a wall on the
 * current grid also queues the break animation and sound, and may queue a reveal of the opened
 * cell. OccupyFlagRemovalEvent strips Occupied from every block that has no enemy.
 */
using UnityEngine;

/// <summary>
/// Changes to the terrain: walls raised (a petrified enemy's wall bears its likeness) and knocked
/// down, floor broken and mended. The level's tileset is applied again after each change, and the
/// placement-only Occupied flags are cleared once building is done.
/// </summary>
public class TerrainChangeHandler : GameEventHandler
{
    public TerrainChangeHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(WallAddEvent));
        typeList.Add(typeof(WallRemoveEvent));
        typeList.Add(typeof(WallRemoveNoPietyEvent));
        typeList.Add(typeof(FloorAddEvent));
        typeList.Add(typeof(FloorRemoveEvent));
        typeList.Add(typeof(TerrainReApplyEvent));
        typeList.Add(typeof(OccupyFlagRemovalEvent));
    }

    public virtual void ProcessGameEvent(WallAddEvent _event)
    {
        GridLevel grid = _event.grid;
        if (grid == null || !grid.InBounds(_event.pos.x, _event.pos.y))
            return;
        GridBlock block = grid.terrain[_event.pos.x, _event.pos.y];

        // The block becomes a wall. Passable, Empty, Occupied and Clear are cleared, every other
        // flag is kept, and Destructible is set.
        GridFlags flags = (block.Flags & ~(GridFlags.Passable | GridFlags.Empty | GridFlags.Occupied | GridFlags.Clear)) | GridFlags.Destructible;
        // A likeness sprite number above zero marks the block as a petrified enemy's spot, so the
        // wall is flagged Petrified and ReApply draws that likeness on it.
        if (block.PetrifiedSpriteNumber > 0)
        {
            flags |= GridFlags.Petrified;
        }
        grid.SetGridFlags(_event.pos, flags);
        ReApply(grid);
    }

    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        RemoveWall(_event.grid, _event.pos);
    }

    /// <summary>
    /// The same removal; the event type only tells the gods that no piety is due.
    /// </summary>
    public virtual void ProcessGameEvent(WallRemoveNoPietyEvent _event)
    {
        RemoveWall(_event.grid, _event.pos);
    }

    public virtual void ProcessGameEvent(FloorAddEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_event.pos.x, _event.pos.y))
            return;
        GridFlags flags = grid.GetGridFlags(_event.pos);
        // Mending clears DestroyedFloor and restores Passable, leaving every other flag unchanged.
        grid.SetGridFlags(_event.pos, (flags & ~GridFlags.DestroyedFloor) | GridFlags.Passable);
        ReApply(grid);
    }

    public virtual void ProcessGameEvent(FloorRemoveEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        if (grid == null || !grid.InBounds(_event.pos.x, _event.pos.y))
            return;
        GridFlags flags = grid.GetGridFlags(_event.pos);
        // Breaking is the mirror image: Passable is removed and DestroyedFloor is set.
        grid.SetGridFlags(_event.pos, (flags & ~GridFlags.Passable) | GridFlags.DestroyedFloor);
        ReApply(grid);
    }

    public virtual void ProcessGameEvent(TerrainReApplyEvent _event)
    {
        ReApply(_event.grid);
    }

    public virtual void ProcessGameEvent(OccupyFlagRemovalEvent _event)
    {
        GridLevel grid = _event.grid;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                // Null blocks are skipped, and blocks that still hold an enemy keep their Occupied
                // flag.
                if (grid.terrain[x, y] != null && grid.terrain[x, y].Enemy == null)
                {
                    grid.terrain[x, y].Flags &= ~GridFlags.Occupied;
                }
            }
        }
    }

    protected virtual void RemoveWall(GridLevel _grid, GridPos _pos)
    {
        if (_grid == null || !_grid.InBounds(_pos.x, _pos.y))
            return;
        GridBlock block = _grid.terrain[_pos.x, _pos.y];
        // Positions that are not walls are ignored, so a second removal at the same spot does
        // nothing.
        if (!block.IsWall)
            return;

        GridFlags flags = (block.Flags & ~(GridFlags.Destructible | GridFlags.Petrified)) | GridFlags.Passable;
        _grid.SetGridFlags(_pos, flags);
        // Setting the number to -1 keeps ReApply and any later WallAddEvent from treating this
        // block as petrified again.
        block.PetrifiedSpriteNumber = -1;

        // The animation and the sound play only for walls on the grid currently shown.
        if (_grid == GameManager.gridManager.CurrentGrid)
        {
            EventManager.AddEvent(new AnimWallDestructionEvent(_pos, 0.001f));
            EventManager.AddEvent(new AudioWallBreakEvent(0.0f, false));
        }
        ReApply(_grid);
        // The broken wall opens up; opening it gives no regen.
        if (!_grid.IsRevealed(_pos.x, _pos.y) && block.RevealLevel > 0)
        {
            EventManager.AddEvent(new RevealEvent(_grid, _pos.x, _pos.y, false, false));
        }
    }

    /// <summary>
    /// Redraws the level; a petrified wall then shows the likeness it was given.
    /// </summary>
    protected virtual void ReApply(GridLevel _grid)
    {
        if (_grid == null)
            return;
        if (_grid.Tileset != null)
        {
            _grid.Tileset.ApplyTo(_grid);
        }
        for (int x = 0; x < _grid.xBlocks; x++)
        {
            for (int y = 0; y < _grid.yBlocks; y++)
            {
                GridBlock block = _grid.terrain[x, y];
                if (block != null && block.IsPetrified && block.PetrifiedSpriteNumber > 0)
                {
                    // The likeness is added again after each ApplyTo. It stays hidden until the
                    // block's RevealLevel is above zero.
                    SpriteBase likeness = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(block.PetrifiedSpriteNumber, 1f, 1f);
                    block.AddSprite(likeness, SpriteLevel.Wall);
                    likeness.Visible = block.RevealLevel > 0;
                }
            }
        }
        if (GameManager.interfaceManager != null && GameManager.interfaceManager.pathManager != null)
        {
            // The path is rebuilt because the edit may have changed which blocks are passable.
            GameManager.interfaceManager.pathManager.GeneratePath(-1, -1);
        }
    }
}
