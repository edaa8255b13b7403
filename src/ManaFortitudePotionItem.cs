/// <summary>
/// Cures mana burn and wards off the next one (ImmuneManaBurnEffect_once).
/// </summary>
public class ManaFortitudePotionItem : PotionBaseItem
{
    public ManaFortitudePotionItem()
        : base("InvItemName_ManaFortitudePotion", "InvItemDescription_ManaFortitudePotion", 17411, InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant)
    {
    }

    /// <summary>
    /// The charge is spent first; then the cure is queued and the ward is set up before the quaff
    /// is announced.
    /// </summary>
    public override void UseItem()
    {
        SpendCharge();
        EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
        // The check keeps a second copy of the ward from being added when one is already active.
        if (!owner.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once)))
        {
            owner.Effects.AddEffect(typeof(ImmuneManaBurnEffect_once));
        }
        AnnounceQuaff();
        base.UseItem();
    }
}
