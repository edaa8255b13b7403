/// <summary>
/// Poisons each enemy once, on the first melee hit (VenomBladeHandler, registered while carried).
/// </summary>
public class VenomSwordItem : InventoryItem
{
    /// <summary>
    /// Kept between pickup and removal, so that the very handler registered is the one
    /// unregistered.
    /// </summary>
    private VenomBladeHandler handler;

    public VenomSwordItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_VenomSword"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_VenomSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_VenomSword");
        SetAllSpriteNumbers(25641);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // A new handler is made on each pickup and overwrites the field, so the field holds only
        // the latest registration.
        handler = new VenomBladeHandler();
        EventManager.AddHandler(handler);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Unregisters the handler saved on pickup, which ends the poisoning once the sword leaves
        // the inventory.
        EventManager.RemoveHandler(handler);
        base.RemovedFromInventory(_player);
    }
}
