/// <summary>
/// +25% bonus damage while carried.
/// </summary>
public class PriestChainsawItem : InventoryItem
{
    public PriestChainsawItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_PriestChainsaw"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_PriestChainsaw");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PriestChainsaw");
        SetAllSpriteNumbers(25621);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Adds 25 to the percentage on pickup; RemovedFromInventory subtracts the same 25, so
        // picking the item up and then dropping it leaves the bonus unchanged.
        _player.BonusDamagePercentage += 25;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Mirrors AddedToInventory exactly: carrying two chainsaws gives +50, and dropping one
        // leaves +25.
        _player.BonusDamagePercentage -= 25;
        base.RemovedFromInventory(_player);
    }
}
