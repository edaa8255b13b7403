/// <summary>
/// 15% physical resistance and +2 maximum mana while carried.
/// </summary>
public class MagePlateItem : InventoryItem
{
    public MagePlateItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_MagePlate"), "textures/Bang", InventoryItemType.Physical)
    {
        // Adding Lockerable lets the plate be placed in an Adventurers Guild locker.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MagePlate");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MagePlate");
        SetAllSpriteNumbers(25636);
    }

    /// <summary>
    /// The resistance effect is capped at the player's MaxResistance as it stands when the plate is
    /// picked up.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 15f, _player.MaxResistance));
        _player.ManaMax += 2;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Uses an instance built with the same 15 and cap as the one added, and takes back the
        // same 2 mana, so picking the plate up and dropping it undoes the change.
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 15f, _player.MaxResistance));
        _player.ManaMax -= 2;
        base.RemovedFromInventory(_player);
    }
}
