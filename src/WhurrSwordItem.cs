/// <summary>
/// +4 base damage and +10% bonus damage while carried.
/// </summary>
public class WhurrSwordItem : InventoryItem
{
    public WhurrSwordItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_WhurrSword"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_WhurrSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_WhurrSword");
        SetAllSpriteNumbers(25620);
    }

    /// <summary>
    /// Grants 4 base damage and 10 percentage points of bonus damage; RemovedFromInventory
    /// subtracts the same amounts, so the two must stay matched.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BaseDamage += 4;
        // The points add to whatever other items gave, e.g. 5 already held becomes 15.
        _player.BonusDamagePercentage += 10;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 4;
        _player.BonusDamagePercentage -= 10;
        base.RemovedFromInventory(_player);
    }
}
