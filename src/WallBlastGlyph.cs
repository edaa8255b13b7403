/// <summary>
/// Targeted at a wall: WallBlastClickHandler arms it, GlyphEffectHandler removes the walls.
/// </summary>
public class WallBlastGlyph : GlyphItem
{
    public WallBlastGlyph()
        : base(10, 50, 4, typeof(LoadWallBlastGlyphEvent), TextManager.getTextManager().GetText("InvItemName_WallBlastGlyph"), "G_WallBlast")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_WallBlastGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_WallBlastGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_WallBlastGlyph");
        spriteNumber = 1037;
        useType = InventoryItemUseInfo.Targeted;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GlyphEffectHandler.Register();
        base.AddedToInventory(_player);
    }
}
