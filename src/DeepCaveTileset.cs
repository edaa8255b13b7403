/// <summary>
/// The deep cave look, from the "textures/Tilesets/DeepCave" sheet in the standard layout.
/// </summary>
public class DeepCaveTileset : StandardTileset
{
    public DeepCaveTileset() : base("textures/Tilesets/DeepCave") { }
}
