/// <summary>
/// Instant: the lowest level enemy on the level blinks next to the player (GlyphEffectHandler).
/// </summary>
public class SummonGlyph : GlyphItem
{
    public SummonGlyph()
        : base(10, 50, 4, typeof(LoadSummonGlyphEvent), TextManager.getTextManager().GetText("InvItemName_SummonGlyph"), "G_Summon")
    {
        spendManaImmediately = true;
        description = TextManager.getTextManager().GetText("InvItemDescription_SummonGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SummonGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_SummonGlyph");
        spriteNumber = 1034;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
