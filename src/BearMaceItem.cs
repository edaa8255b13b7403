/// <summary>
/// +5 base damage while carried.
/// </summary>
public class BearMaceItem : InventoryItem
{
    public BearMaceItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_BearMace"), "textures/Bang", InventoryItemType.Physical)
    {
        // Uses |= so Lockerable joins the existing flags instead of replacing them.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BearMace");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BearMace");
        SetAllSpriteNumbers(25618);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Must mirror the −5 in RemovedFromInventory, or each pickup-and-drop would shift
        // BaseDamage for good.
        _player.BaseDamage += 5;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 5;
        base.RemovedFromInventory(_player);
    }
}
