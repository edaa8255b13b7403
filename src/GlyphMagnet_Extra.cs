/// <summary>
/// Preparation: a glyph magnet that draws one more glyph onto each dungeon's floor
/// (DungeonBuilderBase.SetGlyphs counts it).
/// </summary>
public class GlyphMagnet_Extra : BuildingSlot
{
    public GlyphMagnet_Extra()
        : base()
    {
        listText = TextManager.Text("GlyphMagnet_Extra_Name");
        toolTip = TextManager.Text("GlyphMagnet_Extra_ToolTip");
        spriteNumber = (int)SpriteNumberBase.GLYPH_SHEET + 4;
        cost = 100;
    }
}
