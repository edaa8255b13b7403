/// <summary>
/// Junk sold in the tinker's shop: worth a little gold and nothing else.
/// </summary>
public class FakeBeardItem : InventoryItem
{
    public FakeBeardItem()
        : base(1, 20, TextManager.getTextManager().GetText("InvItemName_FakeBeard"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_FakeBeard");
        SetAllSpriteNumbers(25643);
    }
}
