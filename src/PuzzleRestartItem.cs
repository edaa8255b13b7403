/// <summary>
/// Given at the start of a puzzle: using it starts the puzzle again from the beginning.
/// </summary>
public class PuzzleRestartItem : InventoryItem
{
    public PuzzleRestartItem()
        : base(0, 0, TextManager.getTextManager().GetText("InvItemName_PuzzleRestart"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Quest)
    {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PuzzleRestart");
        SetAllSpriteNumbers(25658);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void UseItem()
    {
        // The dungeon scene builds the same puzzle again from InfoCarrier.
        EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
        base.UseItem();
    }
}
