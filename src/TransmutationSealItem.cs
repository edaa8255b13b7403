/// <summary>
/// Arms the transmutation seal: the next wall or inventory item picked turns into gold
/// (TransmutationSealClickHandler).
/// </summary>
public class TransmutationSealItem : InventoryItem
{
    public TransmutationSealItem()
        : base(10, 25, TextManager.getTextManager().GetText("InvItemName_TransmutationSeal"), "textures/Bang", InventoryItemType.Magical | InventoryItemType.Usable)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TransmutationSeal");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TransmutationSeal");
        SetAllSpriteNumbers(25656);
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
            EventManager.AddHandler(new TransmutationSealClickHandler(oldClickHandler, this));
        }
        base.UseItem();
    }
}
