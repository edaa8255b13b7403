/// <summary>
/// Arms the translocation seal: the next shop picked moves its item into the pack without paying
/// (TranslocationSealClickHandler).
/// </summary>
public class TranslocationSealItem : InventoryItem
{
    public TranslocationSealItem()
        : base(10, 25, TextManager.getTextManager().GetText("InvItemName_TranslocationSeal"), "textures/Bang", InventoryItemType.Magical | InventoryItemType.Usable)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TranslocationSeal");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TranslocationSeal");
        SetAllSpriteNumbers((int)SpriteNumberBase.ITEM_SHEET3 + 14);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    /// <summary>
    /// The seal's click handler takes the place of the current one and puts it back when done;
    /// the seal is spent by the handler's translocation.
    /// </summary>
    public override void UseItem()
    {
        GameEventHandler oldClickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
        if (oldClickHandler != null)
        {
            EventManager.RemoveHandler(oldClickHandler);
            EventManager.AddHandler(new TranslocationSealClickHandler(oldClickHandler, this));
        }
        base.UseItem();
    }
}
