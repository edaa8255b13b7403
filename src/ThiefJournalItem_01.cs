/// <summary>
/// Story item the player starts the easy thief dungeon with.
/// </summary>
public class ThiefJournalItem_01 : InventoryItem
{
    public ThiefJournalItem_01()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_ThiefJournalItem_01"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ThiefJournalItem_01");
        SetAllSpriteNumbers(25650);
    }
}
