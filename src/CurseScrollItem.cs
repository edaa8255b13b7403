/// <summary>
/// Read once for 20 experience, at the price of a curse.
/// </summary>
public class CurseScrollItem : InventoryItem
{
    /// <summary>
    /// Marked magical, usable and consumable, where the amulets use the enchanted item type.
    /// </summary>
    public CurseScrollItem()
        : base(5, 20, TextManager.getTextManager().GetText("InvItemName_CurseScroll"), "textures/Bang", InventoryItemType.Magical | InventoryItemType.Usable | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_CurseScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CurseScroll");
        SetAllSpriteNumbers(25657);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void UseItem()
    {
        // Removal and the 20 experience go through the event manager, while the curse is added to
        // the owner's effects directly.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        EventManager.AddEvent(new ExperienceEvent(owner, null, 20));
        owner.Effects.AddEffect(typeof(CursedEffect));
        base.UseItem();
    }
}
