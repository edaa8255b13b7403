/// <summary>
/// Instant: a one-off first strike (OnceOffFirstStrikeHandler), applied by GlyphEffectHandler.
/// </summary>
public class FirstStrikeGlyph : EffectGlyphItem
{
    public FirstStrikeGlyph()
        : base(5, typeof(LoadFirstStrikeGlyphEvent), "FirstStrikeGlyph", "G_FirstStrike", 1025, true)
    {
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }
}
