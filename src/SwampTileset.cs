/// <summary>
/// The swamp look, from the "textures/Tilesets/Swamp" sheet in the standard layout.
/// </summary>
public class SwampTileset : StandardTileset
{
    public SwampTileset() : base("textures/Tilesets/Swamp") { }
}
