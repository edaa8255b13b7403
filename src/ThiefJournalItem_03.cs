/// <summary>
/// Story item the player starts the gold thief dungeon with.
/// </summary>
public class ThiefJournalItem_03 : InventoryItem
{
    public ThiefJournalItem_03()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_ThiefJournalItem_03"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ThiefJournalItem_03");
        SetAllSpriteNumbers(25652);
    }
}
