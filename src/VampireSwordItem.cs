/// <summary>
/// +2 base damage and 2 life steal while carried.
/// </summary>
public class VampireSwordItem : InventoryItem
{
    public VampireSwordItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_VampireSword"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_VampireSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_VampireSword");
        SetAllSpriteNumbers(25625);
    }

    /// <summary>
    /// Grants 2 base damage and a life-steal effect of amount 2; RemovedFromInventory takes back
    /// the same two amounts, so the pair must stay matched.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BaseDamage += 2;
        _player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 2));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage -= 2;
        // Removal builds a fresh instance with the same type and amount rather than passing the
        // one added on pickup.
        _player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 2));
        base.RemovedFromInventory(_player);
    }
}
