/// <summary>
/// Drunk for health: HealthPotionHandler heals on QuaffHealthPotionEvent. Every potion also raises
/// QuaffAnyPotionEvent, which the tri-sword and alchemist's scroll listen for.
/// </summary>
public class HealthPotionItem : PotionBaseItem
{
    public HealthPotionItem()
        : base("InvItemName_HealthPotion", "InvItemDescription_HealthPotion", 17408, InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant)
    {
    }

    public override void UseItem()
    {
        SpendCharge();
        EventManager.AddEvent(new QuaffHealthPotionEvent(owner));
        AnnounceQuaff();
        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();
        EventManager.AddSimulatedEvent(new QuaffHealthPotionEvent(owner));
    }
}
