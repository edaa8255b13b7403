/// <summary>
/// The cave look, from the "textures/Tilesets/Cave" sheet in the standard layout.
/// </summary>
public class CaveTileset : StandardTileset
{
    public CaveTileset() : base("textures/Tilesets/Cave") { }
}
