/// <summary>
/// Instant: the lowest level enemy on the level blinks next to the player (GlyphEffectHandler).
/// </summary>
public class SummonGlyph : EffectGlyphItem
{
    public SummonGlyph()
        : base(4, typeof(LoadSummonGlyphEvent), "SummonGlyph", "G_Summon", 1034, true)
    {
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }
}
