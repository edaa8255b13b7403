/// <summary>
/// The desert look, from the "textures/Tilesets/Desert" sheet in the standard layout.
/// </summary>
public class DesertTileset : StandardTileset
{
    public DesertTileset() : base("textures/Tilesets/Desert") { }
}
