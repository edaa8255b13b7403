/// <summary>
/// Drunk for mana: ManaPotionHandler (or the blood mage's) restores mana on QuaffManaPotionEvent.
/// </summary>
public class ManaPotionItem : PotionBaseItem
{
    public ManaPotionItem()
        : base("InvItemName_ManaPotion", "InvItemDescription_ManaPotion", 17409, InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant)
    {
    }

    public override void UseItem()
    {
        SpendCharge();
        EventManager.AddEvent(new QuaffManaPotionEvent(owner));
        AnnounceQuaff();
        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();
        EventManager.AddSimulatedEvent(new QuaffManaPotionEvent(owner));
    }
}
