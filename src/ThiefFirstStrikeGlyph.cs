/// <summary>
/// Instant: the thief's cheaper one-off first strike, applied by GlyphEffectHandler.
/// </summary>
public class ThiefFirstStrikeGlyph : EffectGlyphItem
{
    public ThiefFirstStrikeGlyph()
        : base(3, typeof(LoadThiefFirstStrikeGlyphEvent), "ThiefFirstStrikeGlyph", "G_FirstStrike", 1036, true)
    {
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }
}
