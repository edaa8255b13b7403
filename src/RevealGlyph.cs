/// <summary>
/// Instant: reveals every tile within 4 of the player (GlyphEffectHandler).
/// </summary>
public class RevealGlyph : EffectGlyphItem
{
    public RevealGlyph()
        : base(3, typeof(LoadRevealGlyphEvent), "RevealGlyph", "G_Reveal", 1031, true)
    {
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }
}
