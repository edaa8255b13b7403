/// <summary>
/// +1 health regeneration bonus while carried.
/// </summary>
public class TrollHeartItem : InventoryItem
{
    public TrollHeartItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_TrollHeart"), "textures/Bang", InventoryItemType.Physical)
    {
        // OR-ing keeps the base's Physical flag and adds Lockerable.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TrollHeart");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TrollHeart");
        SetAllSpriteNumbers(25630);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Adds one to the bonus rather than setting it, so it stacks with other sources;
        // RemovedFromInventory takes back exactly the same one, so the two must stay paired.
        _player.HealthRegenBonus += 1;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.HealthRegenBonus -= 1;
        base.RemovedFromInventory(_player);
    }
}
