/// <summary>
/// +2 maximum mana while carried.
/// </summary>
public class ManaPendantItem : InventoryItem
{
    public ManaPendantItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_ManaPendant"), "textures/Bang", InventoryItemType.Physical)
    {
        // Adding Lockerable lets the pendant be placed in an Adventurers Guild locker.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_ManaPendant");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ManaPendant");
        SetAllSpriteNumbers(25629);
    }

    /// <summary>
    /// The maximum changes by 2 before the base runs; current mana is not raised here.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.ManaMax += 2;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // This takes back exactly the 2 added on pickup, so picking up and dropping the pendant
        // leaves ManaMax as it was.
        _player.ManaMax -= 2;
        base.RemovedFromInventory(_player);
    }
}
