/// <summary>
/// +3 base damage and +3 maximum health while carried.
/// </summary>
public class BalancedSwordItem : InventoryItem
{
    public BalancedSwordItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_BalancedSword"), "textures/Bang", InventoryItemType.Physical)
    {
        // Uses |= so the flags already present survive the addition of Lockerable.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BalancedSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BalancedSword");
        SetAllSpriteNumbers(25617);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Both stats rise by 3 here and fall by exactly 3 in RemovedFromInventory, so the two
        // overrides must change together.
        _player.BaseDamage += 3;
        _player.HealthMax += 3;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 3;
        _player.HealthMax -= 3;
        base.RemovedFromInventory(_player);
    }
}
