/// <summary>
/// The tomb look, from the "textures/Tilesets/Egypt" sheet in the standard layout.
/// </summary>
public class EgyptTileset : StandardTileset
{
    public EgyptTileset() : base("textures/Tilesets/Egypt") { }
}
