/// <summary>
/// +10% bonus damage while carried.
/// </summary>
public class BadgeOfHonourItem : InventoryItem
{
    public BadgeOfHonourItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_BadgeOfHonour"), "textures/Bang", InventoryItemType.Physical)
    {
        // Uses |= rather than assignment, so any flags already in itemType are kept alongside
        // Lockerable.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BadgeOfHonour");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BadgeOfHonour");
        SetAllSpriteNumbers(25631);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Adds 10 points on entry and RemovedFromInventory takes the same 10 back, so a pickup
        // followed by a drop leaves BonusDamagePercentage where it started.
        _player.BonusDamagePercentage += 10;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BonusDamagePercentage -= 10;
        base.RemovedFromInventory(_player);
    }
}
