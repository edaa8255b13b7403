/// <summary>
/// 10% physical resistance while carried.
/// </summary>
public class ShieldItem : InventoryItem
{
    public ShieldItem()
        : base(10, 20, TextManager.getTextManager().GetText("InvItemName_Shield"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_Shield");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Shield");
        SetAllSpriteNumbers(25633);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The 10 here gives the 10% physical resistance; the player's MaxResistance is passed
        // along with it.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 10f, _player.MaxResistance));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Built with the same figures as the instance added in AddedToInventory; a change to the
        // 10 or the MaxResistance argument there has to be made here too.
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 10f, _player.MaxResistance));
        base.RemovedFromInventory(_player);
    }
}
