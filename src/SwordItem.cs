/// <summary>
/// +2 base damage while carried.
/// </summary>
public class SwordItem : InventoryItem
{
    public SwordItem()
        : base(10, 20, TextManager.getTextManager().GetText("InvItemName_Sword"), "textures/Bang", InventoryItemType.Physical)
    {
        // OR keeps the Physical type from the base constructor and adds Lockerable.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_Sword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Sword");
        SetAllSpriteNumbers(25616);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Undone by the -2 in RemovedFromInventory: a BaseDamage of 3 becomes 5 while the sword is
        // carried and 3 again after removal.
        _player.BaseDamage += 2;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 2;
        base.RemovedFromInventory(_player);
    }
}
