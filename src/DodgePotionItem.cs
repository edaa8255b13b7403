/// <summary>
/// A 50% dodge of the next attack, like DodgePotion100Item at half strength.
/// </summary>
public class DodgePotionItem : PotionBaseItem
{
    public DodgePotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_DodgePotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_DodgePotion");
        SetAllSpriteNumbers(17414);
        Charges = 1;
        ConvertPerCharge = true;
        valuePerCharge = val;
        usable = true;
        useType = InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player;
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
        AttackHandler attackHandler = EventManager.GetHandlerByType(typeof(AttackHandler)) as AttackHandler;
        if (attackHandler != null && !attackHandler.awardDodge)
        {
            attackHandler.predictDodge = true;
        }
        EventManager.AddHandler(new DodgePotionHandler(50, true));
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}
