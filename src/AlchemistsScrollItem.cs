/// <summary>
/// Charged by each level-up; while charged, the next potion drunk turns 3 gold into 8 maximum
/// health (AlchemistsScrollHandler, registered while carried).
/// </summary>
public class AlchemistsScrollItem : InventoryItem
{
    /// <summary>
    /// Starts false, and the item's explanation starts as the uncharged text.
    /// </summary>
    public bool charged;

    /// <summary>
    /// Kept so that removal unregisters the same instance this item registered.
    /// </summary>
    private AlchemistsScrollHandler handler;

    public AlchemistsScrollItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_AlchemistsScroll"), "textures/Bang", InventoryItemType.Magical)
    {
        itemType |= InventoryItemType.Lockerable;
        charged = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_AlchemistsScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Uncharged");
        SetAllSpriteNumbers(25654);
    }

    /// <summary>
    /// Every addition builds and registers a fresh handler before the base call.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        handler = new AlchemistsScrollHandler(this);
        EventManager.AddHandler(handler);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Unregisters the handler stored by the last addition.
        EventManager.RemoveHandler(handler);
        base.RemovedFromInventory(_player);
    }
}
