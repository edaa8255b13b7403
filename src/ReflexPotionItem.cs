/// <summary>
/// Grants a one-off first strike (OnceOffFirstStrikeHandler), once at a time.
/// </summary>
public class ReflexPotionItem : PotionBaseItem
{
    public ReflexPotionItem()
        : base("InvItemName_ReflexPotion", "InvItemDescription_ReflexPotion", 17413, InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player)
    {
    }

    public override void UseItem()
    {
        SpendCharge();
        // As with berserker juice, no second first strike is granted while one is waiting.
        if (EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler)) == null && !owner.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !owner.Effects.CheckEffect(typeof(FirstStrikeEffect)))
        {
            EventManager.AddHandler(new OnceOffFirstStrikeHandler());
        }
        AnnounceQuaff();
        base.UseItem();
    }
}
