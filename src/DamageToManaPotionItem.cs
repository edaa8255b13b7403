/// <summary>
/// Gives DamageToManaEffect: damage taken turns into mana.
/// </summary>
public class DamageToManaPotionItem : PotionBaseItem
{
    public DamageToManaPotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_DamageToManaPotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_DamageToManaPotion");
        SetAllSpriteNumbers(17417);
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
        owner.Effects.AddEffect(typeof(DamageToManaEffect));
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}
