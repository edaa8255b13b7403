/// <summary>
/// The forest look, from the "textures/Tilesets/Forest" sheet in the standard layout.
/// </summary>
public class ForestTileset : StandardTileset
{
    public ForestTileset() : base("textures/Tilesets/Forest") { }
}
