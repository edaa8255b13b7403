using System.Collections.Generic;

/// <summary>
/// One way a Tileset draws a block: nine flag slots for the block and its neighbours (row by row
/// from the top left, the block itself in the middle) and the sheet tiles it picks from. A slot
/// matches when it shares a flag with the neighbour (All matches anything; Clear matches any
/// block that is not a wall). The two numbers give the percentage of matching blocks drawn: -1
/// draws every one, otherwise the share is drawn once, between the two, e.g. 25 and 50.
/// </summary>
public class TilePattern
{
    protected Tileset tileset;
    protected SpriteLevel level;
    protected GridFlags[] flagPattern;
    protected List<int> tiles;
    protected int chance;
    protected bool setEffectFlag;

    public TilePattern(Tileset _tileset, SpriteLevel _level, int _minChance, int _maxChance)
    {
        tileset = _tileset;
        level = _level;
        flagPattern = new GridFlags[9];
        for (int i = 0; i < 9; i++)
        {
            flagPattern[i] = GridFlags.All;
        }
        tiles = new List<int>();
        chance = -1;
        if (_minChance >= 0)
        {
            chance = _maxChance > _minChance ? Recipe.Range(_minChance, _maxChance + 1, RandomType.DungeonTiling) : _minChance;
        }
        setEffectFlag = false;
    }

    public SpriteLevel Level { get { return level; } }
    public int Chance { get { return chance; } }
    public List<int> Tiles { get { return tiles; } }

    /// <summary>
    /// Draws the pattern's tiles on the effects layer, over the base tile.
    /// </summary>
    public bool SetEffectFlag
    {
        get { return setEffectFlag; }
        set { setEffectFlag = value; }
    }

    public void SetFlagPattern(GridFlags _topLeft, GridFlags _top, GridFlags _topRight, GridFlags _left, GridFlags _centre, GridFlags _right, GridFlags _bottomLeft, GridFlags _bottom, GridFlags _bottomRight)
    {
        flagPattern[0] = _topLeft;
        flagPattern[1] = _top;
        flagPattern[2] = _topRight;
        flagPattern[3] = _left;
        flagPattern[4] = _centre;
        flagPattern[5] = _right;
        flagPattern[6] = _bottomLeft;
        flagPattern[7] = _bottom;
        flagPattern[8] = _bottomRight;
    }

    public void AddTile(int _tile)
    {
        tiles.Add(_tile);
    }

    public bool Matches(GridFlags[] _nine)
    {
        for (int i = 0; i < 9; i++)
        {
            if ((flagPattern[i] & _nine[i]) == 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// One of the tiles at random, or -1 when there are none.
    /// </summary>
    public int PickTile()
    {
        if (tiles.Count == 0)
        {
            return -1;
        }
        return tiles[Recipe.Range(0, tiles.Count, RandomType.DungeonTiling)];
    }
}
