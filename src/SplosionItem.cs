/// <summary>
/// Given by the splosion goblin and taken back when it dies (SplosionHandler).
/// </summary>
public class SplosionItem : InventoryItem
{
    public SplosionItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_Splosion"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_Splosion");
        SetAllSpriteNumbers(25653);
    }
}
