/// <summary>
/// The crypt look, from the "textures/Tilesets/Necro" sheet in the standard layout.
/// </summary>
public class NecroTileset : StandardTileset
{
    public NecroTileset() : base("textures/Tilesets/Necro") { }
}
