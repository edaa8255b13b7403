/// <summary>
/// Quest item: the second heart the transmuter asks for.
/// </summary>
public class TransmuterIceHeartItem : InventoryItem
{
    public TransmuterIceHeartItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_TransmuterIceHeart"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_TransmuterIceHeart");
        SetAllSpriteNumbers(25647);
    }
}
