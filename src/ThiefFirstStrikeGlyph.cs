/// <summary>
/// Instant: the thief's cheaper one-off first strike, applied by GlyphEffectHandler.
/// </summary>
public class ThiefFirstStrikeGlyph : GlyphItem
{
    public ThiefFirstStrikeGlyph()
        : base(10, 50, 3, typeof(LoadThiefFirstStrikeGlyphEvent), TextManager.getTextManager().GetText("InvItemName_ThiefFirstStrikeGlyph"), "G_FirstStrike")
    {
        spendManaImmediately = true;
        description = TextManager.getTextManager().GetText("InvItemDescription_ThiefFirstStrikeGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ThiefFirstStrikeGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_ThiefFirstStrikeGlyph");
        spriteNumber = 1036;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
