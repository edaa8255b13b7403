/// <summary>
/// The dark forest look, from the "textures/Tilesets/DarkForest" sheet in the standard layout.
/// </summary>
public class DarkForestTileset : StandardTileset
{
    public DarkForestTileset() : base("textures/Tilesets/DarkForest") { }
}
