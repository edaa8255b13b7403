/// <summary>
/// The dungeon look, from the "textures/Tilesets/Dungeon" sheet in the standard layout.
/// </summary>
public class DungeonTileset : StandardTileset
{
    public DungeonTileset() : base("textures/Tilesets/Dungeon") { }
}
