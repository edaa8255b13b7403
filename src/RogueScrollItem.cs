/// <summary>
/// Story item found in the gold rogue dungeon.
/// </summary>
public class RogueScrollItem : InventoryItem
{
    public RogueScrollItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_RogueScroll"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_RogueScroll");
        SetAllSpriteNumbers(25649);
    }
}
