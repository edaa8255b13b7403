/// <summary>
/// Story item the player starts the silver thief dungeon with.
/// </summary>
public class ThiefJournalItem_02 : InventoryItem
{
    public ThiefJournalItem_02()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_ThiefJournalItem_02"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_ThiefJournalItem_02");
        SetAllSpriteNumbers(25651);
    }
}
