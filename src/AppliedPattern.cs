/// <summary>
/// A tile a tileset drew on a grid block: the pattern that matched, the tile and the sprite level.
/// GridBlock.appliedPatterns keeps them (cleared when the tileset draws the block again).
/// </summary>
public class AppliedPattern
{
    public TilePattern pattern;
    public int tile;
    public SpriteLevel level;

    public AppliedPattern(TilePattern _pattern, int _tile, SpriteLevel _level)
    {
        pattern = _pattern;
        tile = _tile;
        level = _level;
    }
}
