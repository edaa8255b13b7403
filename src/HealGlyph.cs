/// <summary>
/// Instant: heals 40% of maximum health and cures poison (GlyphEffectHandler).
/// </summary>
public class HealGlyph : GlyphItem
{
    public HealGlyph()
        : base(10, 50, 5, typeof(LoadHealGlyphEvent), TextManager.getTextManager().GetText("InvItemName_HealGlyph"), "G_Heal")
    {
        spendManaImmediately = true;
        description = TextManager.getTextManager().GetText("InvItemDescription_HealGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_HealGlyph");
        spriteNumber = 1026;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
