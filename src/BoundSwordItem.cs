/// <summary>
/// +5 base damage while carried.
/// </summary>
public class BoundSwordItem : InventoryItem
{
    public BoundSwordItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_BoundSword"), "textures/Bang", InventoryItemType.Physical)
    {
        // The OR adds Lockerable and keeps the Physical type.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BoundSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BoundSword");
        SetAllSpriteNumbers(25624);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // A flat change to the player's base damage, not an effect, so nothing else tracks it.
        _player.BaseDamage += 5;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Takes back exactly the 5 added on pickup: 10 base damage becomes 15 on pickup and 10
        // again on drop.
        _player.BaseDamage -= 5;
        base.RemovedFromInventory(_player);
    }
}
