/// <summary>
/// Instant: heals 40% of maximum health and cures poison (GlyphEffectHandler).
/// </summary>
public class HealGlyph : EffectGlyphItem
{
    public HealGlyph()
        : base(5, typeof(LoadHealGlyphEvent), "HealGlyph", "G_Heal", 1026, true)
    {
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }
}
