/// <summary>
/// Permanently adds 1 base damage.
/// </summary>
public class StrengthPotionItem : PotionBaseItem
{
    public StrengthPotionItem()
        : base("InvItemName_StrengthPotion", "InvItemDescription_StrengthPotion", 17415, InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant)
    {
    }

    public override void UseItem()
    {
        // The charge is spent before the stat changes and the quaff is announced.
        SpendCharge();
        // No subtraction exists for this +1, so the gain outlasts the potion.
        owner.BaseDamage += 1;
        AnnounceQuaff();
        base.UseItem();
    }
}
