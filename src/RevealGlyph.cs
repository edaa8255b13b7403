/// <summary>
/// Instant: reveals every tile within 4 of the player (GlyphEffectHandler).
/// </summary>
public class RevealGlyph : GlyphItem
{
    public RevealGlyph()
        : base(10, 50, 3, typeof(LoadRevealGlyphEvent), TextManager.getTextManager().GetText("InvItemName_RevealGlyph"), "G_Reveal")
    {
        spendManaImmediately = true;
        description = TextManager.getTextManager().GetText("InvItemDescription_RevealGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_RevealGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_RevealGlyph");
        spriteNumber = 1031;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
