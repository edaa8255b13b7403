/// <summary>
/// Quest item the bazaar asks the player to bring back from a dungeon.
/// </summary>
public class BazaarScrollItem : InventoryItem
{
    public BazaarScrollItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_BazaarScroll"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_BazaarScroll");
        SetAllSpriteNumbers(25645);
    }
}
