/// <summary>
/// Targeted at a wall: WallBlastClickHandler arms it, GlyphEffectHandler removes the walls.
/// </summary>
public class WallBlastGlyph : EffectGlyphItem
{
    public WallBlastGlyph()
        : base(4, typeof(LoadWallBlastGlyphEvent), "WallBlastGlyph", "G_WallBlast", 1037, false)
    {
        useType = InventoryItemUseInfo.Targeted;
    }
}
