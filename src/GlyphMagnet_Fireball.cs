/// <summary>
/// Preparation: the player starts the run with a fireball glyph.
/// </summary>
public class GlyphMagnet_Fireball : BuildingSlot
{
    public GlyphMagnet_Fireball()
        : base()
    {
        listText = TextManager.Text("GlyphMagnet_Fireball_Name");
        toolTip = TextManager.Text("GlyphMagnet_Fireball_ToolTip");
        spriteNumber = (int)SpriteNumberBase.GLYPH_SHEET;
        cost = 150;
    }

    public override void InventoryGeneration()
    {
        if (GameManager.player != null)
        {
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new FireballGlyph()));
        }
    }
}
