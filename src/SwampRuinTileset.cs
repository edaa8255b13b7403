/// <summary>
/// The swamp ruin look, from the "textures/Tilesets/SwampRuin" sheet in the standard layout.
/// </summary>
public class SwampRuinTileset : StandardTileset
{
    public SwampRuinTileset() : base("textures/Tilesets/SwampRuin") { }
}
