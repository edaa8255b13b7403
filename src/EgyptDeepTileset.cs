/// <summary>
/// The deep tomb look, from the "textures/Tilesets/EgyptDeep" sheet in the standard layout.
/// </summary>
public class EgyptDeepTileset : StandardTileset
{
    public EgyptDeepTileset() : base("textures/Tilesets/EgyptDeep") { }
}
