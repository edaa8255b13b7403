/// <summary>
/// A 50% dodge of the next attack, like DodgePotion100Item at half strength.
/// </summary>
public class DodgePotionItem : PotionBaseItem
{
    public DodgePotionItem()
        : base("InvItemName_DodgePotion", "InvItemDescription_DodgePotion", 17414, InventoryItemUseInfo.Combat | InventoryItemUseInfo.Player)
    {
    }

    public override void UseItem()
    {
        SpendCharge();
        // With no AttackHandler, or one already awarding a dodge, only the handler below is added.
        AttackHandler attackHandler = EventManager.GetHandlerByType(typeof(AttackHandler)) as AttackHandler;
        if (attackHandler != null && !attackHandler.awardDodge)
        {
            attackHandler.predictDodge = true;
        }
        // A 50 percent one-shot: the DodgeEffect goes once the next enemy melee blow lands or is
        // dodged.
        EventManager.AddHandler(new DodgePotionHandler(50, true));
        AnnounceQuaff();
        base.UseItem();
    }
}
