/// <summary>
/// +5 maximum health while carried.
/// </summary>
public class HealthPendantItem : InventoryItem
{
    public HealthPendantItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_HealthPendant"), "textures/Bang", InventoryItemType.Physical)
    {
        // Adds Lockerable while keeping the Physical type set by the base constructor.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_HealthPendant");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealthPendant");
        SetAllSpriteNumbers(25628);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Only the maximum is raised here; this method does not change Health.
        _player.HealthMax += 5;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Undoes the +5 from AddedToInventory, so adding then removing the pendant leaves
        // HealthMax where it was.
        _player.HealthMax -= 5;
        base.RemovedFromInventory(_player);
    }
}
