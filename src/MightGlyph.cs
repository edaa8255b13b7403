/// <summary>
/// Instant: adds MightEffect (GlyphEffectHandler).
/// </summary>
public class MightGlyph : EffectGlyphItem
{
    public MightGlyph()
        : base(2, typeof(LoadMightGlyphEvent), "MightGlyph", "G_Might", 1028, true)
    {
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }
}
