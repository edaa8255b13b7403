/// <summary>
/// Arms the compression seal: the next inventory item picked is shrunk to stack (CompressionSealClickHandler).
/// </summary>
public class CompressionSealItem : InventoryItem
{
    public CompressionSealItem()
        : base(10, 25, TextManager.getTextManager().GetText("InvItemName_CompressionSeal"), "textures/Bang", InventoryItemType.Magical | InventoryItemType.Usable)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CompressionSeal");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CompressionSeal");
        SetAllSpriteNumbers(25655);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    /// <summary>
    /// The seal's click handler takes the place of the current one and puts it back when done;
    /// the seal is spent by the handler's cast.
    /// </summary>
    public override void UseItem()
    {
        GameEventHandler oldClickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        if (oldClickHandler != null)
        {
            EventManager.RemoveHandler(oldClickHandler);
            EventManager.AddHandler(new CompressionSealClickHandler(oldClickHandler, this));
        }
        base.UseItem();
    }
}
