/// <summary>
/// Cures mana burn and wards off the next one (ImmuneManaBurnEffect_once).
/// </summary>
public class ManaFortitudePotionItem : PotionBaseItem
{
    public ManaFortitudePotionItem()
        : base(15, 10, TextManager.getTextManager().GetText("InvItemName_ManaFortitudePotion"), "textures/Bang", InventoryItemType.Usable | InventoryItemType.Physical | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_ManaFortitudePotion");
        SetAllSpriteNumbers(17411);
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
        EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
        if (!owner.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once)))
        {
            owner.Effects.AddEffect(typeof(ImmuneManaBurnEffect_once));
        }
        EventManager.AddEvent(new QuaffAnyPotionEvent(owner));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }
}
