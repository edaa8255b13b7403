/// <summary>
/// Grants a one-off first strike (OnceOffFirstStrikeHandler), once at a time.
/// </summary>
public class ReflexPotionItem : PotionBaseItem
{
    public ReflexPotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_ReflexPotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_ReflexPotion");
        SetAllSpriteNumbers(17413);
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
        // As with berserker juice, no second first strike is granted while one is waiting.
        if (EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler)) == null && !owner.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !owner.Effects.CheckEffect(typeof(FirstStrikeEffect)))
        {
            EventManager.AddHandler(new OnceOffFirstStrikeHandler());
        }
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}
