/// <summary>
/// Quest item: the third heart the transmuter asks for.
/// </summary>
public class TransmuterRockHeartItem : InventoryItem
{
    public TransmuterRockHeartItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_TransmuterRockHeart"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_TransmuterRockHeart");
        SetAllSpriteNumbers(25648);
    }
}
