/// <summary>
/// Drunk for health: HealthPotionHandler heals on QuaffHealthPotionEvent. Every potion also raises
/// QuaffAnyPotionEvent, which the tri-sword and alchemist's scroll listen for.
/// </summary>
public class HealthPotionItem : PotionBaseItem
{
    public HealthPotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_HealthPotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_HealthPotion");
        SetAllSpriteNumbers(17408);
        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    public override void UseItem()
    {
        Charges--;
        Value -= valuePerCharge;
        if (Value < 0)
        {
            Value = 0;
        }
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }
        EventManager.AddEvent(new QuaffHealthPotionEvent(owner));
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();
        EventManager.AddSimulatedEvent(new QuaffHealthPotionEvent(owner));
    }
}
