/// <summary>
/// Cures poison and mana burn.
/// </summary>
public class AntidotePotionItem : PotionBaseItem
{
    public AntidotePotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_AntidotePotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_AntidotePotion");
        SetAllSpriteNumbers(17410);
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
        EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.Unknown));
        EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}
