/// <summary>
/// Cures poison and mana burn.
/// </summary>
public class AntidotePotionItem : PotionBaseItem
{
    public AntidotePotionItem()
        : base("InvItemName_AntidotePotion", "InvItemDescription_AntidotePotion", 17410, InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant)
    {
    }

    public override void UseItem()
    {
        // The charge is spent before the cures are queued.
        SpendCharge();
        // Two separate cure events are queued for the owner: poison, with CureTypeEnum.Unknown,
        // and mana burn.
        EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.Unknown));
        EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
        AnnounceQuaff();
        base.UseItem();
    }
}
