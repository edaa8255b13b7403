/// <summary>
/// +1 base damage while carried.
/// </summary>
public class SpoonItem : InventoryItem
{
    /// <summary>
    /// no overview
    /// </summary>
    public SpoonItem()
        : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Spoon"), "textures/Bang", InventoryItemType.Physical)
    {
        // OR keeps the Physical type passed to the base constructor and adds Lockerable, so the
        // spoon is both.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_Spoon");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Spoon");
        SetAllSpriteNumbers(9223);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The +1 here is undone by the -1 in RemovedFromInventory, so BaseDamage goes back to its
        // earlier value once the spoon leaves the inventory.
        _player.BaseDamage += 1;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 1;
        base.RemovedFromInventory(_player);
    }
}
