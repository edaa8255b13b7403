/// <summary>
/// Blown once, it calls a zombie dog to the player (a ZombieDogItem into the inventory, or onto
/// the player's tile when there is no room).
/// </summary>
public class WhistleItem : InventoryItem
{
    public WhistleItem()
        : base(5, 15, TextManager.getTextManager().GetText("InvItemName_Whistle"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_Whistle");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Whistle");
        SetAllSpriteNumbers(25662);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void UseItem()
    {
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        ZombieDogItem dog = new ZombieDogItem();
        if (owner.Inventory.CanAddItem(dog))
        {
            EventManager.AddEventAtEndOfQueue(new InventoryAddItemEvent(owner, dog));
        }
        else
        {
            EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(owner.GridPosX, owner.GridPosY), dog));
        }
        base.UseItem();
    }
}
