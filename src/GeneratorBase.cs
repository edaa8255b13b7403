/// <summary>
/// Base of the level generators. A subclass sets xBlocks and yBlocks in its constructor (the
/// builder sizes the GridLevel from them) and overrides Generate, calling the base first to keep
/// the grid, then laying out the blocks' flags and returning the player's start, or (-1, -1) to
/// let the builder pick one.
/// </summary>
public class GeneratorBase
{
    public int xBlocks;
    public int yBlocks;
    protected GridLevel gridLevel;

    public GeneratorBase()
    {
        xBlocks = 20;
        yBlocks = 20;
        gridLevel = null;
    }

    public virtual GridPos Generate(GridLevel _gridLevel)
    {
        gridLevel = _gridLevel;
        return new GridPos(-1, -1);
    }

    /// <summary>
    /// Carves plain Passable blocks from _startPos, stepping by (_diffX, _diffY), until the walk
    /// reaches the level's outer ring, which stays wall. The caller's position is not moved.
    /// </summary>
    public virtual void MakeCorridor(GridPos _startPos, int _diffX, int _diffY)
    {
        GridPos pos = new GridPos(_startPos.x, _startPos.y);
        if (_diffX == 0 && _diffY == 0)
        {
            if (gridLevel.InBounds(pos))
                gridLevel.SetGridFlags(pos, GridFlags.Passable);
            return;
        }
        while (gridLevel.InBounds(pos))
        {
            gridLevel.SetGridFlags(pos, GridFlags.Passable);
            pos.x += _diffX;
            pos.y += _diffY;
            if (pos.x <= 0 || pos.x >= xBlocks - 1 || pos.y <= 0 || pos.y >= yBlocks - 1)
                break;
        }
    }
}
