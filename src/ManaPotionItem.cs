/// <summary>
/// Drunk for mana: ManaPotionHandler (or the blood mage's) restores mana on QuaffManaPotionEvent.
/// </summary>
public class ManaPotionItem : PotionBaseItem
{
    public ManaPotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_ManaPotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_ManaPotion");
        SetAllSpriteNumbers(17409);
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
        EventManager.AddEvent(new QuaffManaPotionEvent(owner));
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();
        EventManager.AddSimulatedEvent(new QuaffManaPotionEvent(owner));
    }
}
