/// <summary>
/// Gives the crushing blow effect (CrushingBlowEffect).
/// </summary>
public class CrushingPotionItem : PotionBaseItem
{
    public CrushingPotionItem()
        : base("InvItemName_CrushingPotion", "InvItemDescription_CrushingPotion", 17416, InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player)
    {
    }

    public override void UseItem()
    {
        // Uses up a charge, then gives CrushingBlowEffect to whoever holds the potion, then
        // announces the drink.
        SpendCharge();
        owner.Effects.AddEffect(typeof(CrushingBlowEffect));
        AnnounceQuaff();
        base.UseItem();
    }
}
