/// <summary>
/// The torture dungeon look, from the "textures/Tilesets/DungeonPain" sheet in the standard layout.
/// </summary>
public class DungeonPainTileset : StandardTileset
{
    public DungeonPainTileset() : base("textures/Tilesets/DungeonPain") { }
}
