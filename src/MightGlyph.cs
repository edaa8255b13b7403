/// <summary>
/// Instant: adds MightEffect (GlyphEffectHandler).
/// </summary>
public class MightGlyph : GlyphItem
{
    public MightGlyph()
        : base(10, 50, 2, typeof(LoadMightGlyphEvent), TextManager.getTextManager().GetText("InvItemName_MightGlyph"), "G_Might")
    {
        spendManaImmediately = true;
        description = TextManager.getTextManager().GetText("InvItemDescription_MightGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MightGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_MightGlyph");
        spriteNumber = 1028;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
