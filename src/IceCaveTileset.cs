/// <summary>
/// The ice cave look, from the "textures/Tilesets/IceCave" sheet in the standard layout.
/// </summary>
public class IceCaveTileset : StandardTileset
{
    public IceCaveTileset() : base("textures/Tilesets/IceCave") { }
}
