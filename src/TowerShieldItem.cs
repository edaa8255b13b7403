/// <summary>
/// 20% physical resistance while carried.
/// </summary>
public class TowerShieldItem : InventoryItem
{
    public TowerShieldItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_TowerShield"), "textures/Bang", InventoryItemType.Physical)
    {
        // OR-ing keeps the Physical flag set by the base and adds Lockerable, so the shield
        // carries both types.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TowerShield");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TowerShield");
        SetAllSpriteNumbers(25634);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The resist lasts only while carried: it is added here with 20 and the player's
        // MaxResistance, and RemovedFromInventory asks to remove a PhysicalResistEffect built from
        // the same arguments, so the two overrides must stay in step.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 20f, _player.MaxResistance));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Built with the same type, 20 and MaxResistance as in AddedToInventory, so a change to
        // one call needs the same change here.
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 20f, _player.MaxResistance));
        base.RemovedFromInventory(_player);
    }
}
