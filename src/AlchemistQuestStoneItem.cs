/// <summary>
/// Quest item the alchemist asks the player to bring back from a dungeon.
/// </summary>
public class AlchemistQuestStoneItem : InventoryItem
{
    public AlchemistQuestStoneItem()
        : base(0, 10, TextManager.getTextManager().GetText("InvItemName_AlchemistQuestStone"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Quest;
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_AlchemistQuestStone");
        SetAllSpriteNumbers(25644);
    }
}
