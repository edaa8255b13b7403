/// <summary>
/// Quest item: the first heart the transmuter asks for.
/// </summary>
public class TransmuterStoneHeartItem : InventoryItem
{
    public TransmuterStoneHeartItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_TransmuterStoneHeart"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_TransmuterStoneHeart");
        SetAllSpriteNumbers(25646);
    }
}
