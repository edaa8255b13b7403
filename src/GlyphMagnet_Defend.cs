/// <summary>
/// Preparation: a glyph magnet turned to defence. One glyph fewer lies on the floor
/// (DungeonBuilderBase.SetGlyphs counts it), and the player starts with 10% physical resistance.
/// </summary>
public class GlyphMagnet_Defend : BuildingSlot
{
    public GlyphMagnet_Defend()
        : base()
    {
        listText = TextManager.Text("GlyphMagnet_Defend_Name");
        toolTip = TextManager.Text("GlyphMagnet_Defend_ToolTip");
        spriteNumber = (int)SpriteNumberBase.GLYPH_SHEET + 5;
        cost = 100;
    }

    public override void InventoryGeneration()
    {
        PlayerObject player = GameManager.player;
        if (player != null)
        {
            player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(player.Effects, 10f, player.MaxResistance));
        }
    }
}
