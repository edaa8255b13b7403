/// <summary>
/// The damp dungeon look, from the "textures/Tilesets/DungeonDamp" sheet in the standard layout.
/// </summary>
public class DungeonDampTileset : StandardTileset
{
    public DungeonDampTileset() : base("textures/Tilesets/DungeonDamp") { }
}
