/// <summary>
/// Instant: a one-off first strike (OnceOffFirstStrikeHandler), applied by GlyphEffectHandler.
/// </summary>
public class FirstStrikeGlyph : GlyphItem
{
    public FirstStrikeGlyph()
        : base(10, 50, 5, typeof(LoadFirstStrikeGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FirstStrikeGlyph"), "G_FirstStrike")
    {
        spendManaImmediately = true;
        description = TextManager.getTextManager().GetText("InvItemDescription_FirstStrikeGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FirstStrikeGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_FirstStrikeGlyph");
        spriteNumber = 1025;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
