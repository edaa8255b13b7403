/// <summary>
/// Gives DamageToManaEffect: damage taken turns into mana.
/// </summary>
public class DamageToManaPotionItem : PotionBaseItem
{
    /// <summary>
    /// Sprite 17417; the flags are combined, so the potion is usable in combat and on the player.
    /// </summary>
    public DamageToManaPotionItem()
        : base("InvItemName_DamageToManaPotion", "InvItemDescription_DamageToManaPotion", 17417, InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player)
    {
    }

    public override void UseItem()
    {
        SpendCharge();
        // The effect goes on the item's owner rather than GameManager.player, so it lands on
        // whoever holds the potion.
        owner.Effects.AddEffect(typeof(DamageToManaEffect));
        AnnounceQuaff();
        base.UseItem();
    }
}
