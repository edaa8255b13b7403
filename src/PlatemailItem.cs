/// <summary>
/// 25% physical resistance while carried.
/// </summary>
public class PlatemailItem : InventoryItem
{
    public PlatemailItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_Platemail"), "textures/Bang", InventoryItemType.Physical)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_Platemail");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Platemail");
        SetAllSpriteNumbers(25635);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Adds a PhysicalResistEffect of 25, built with the player's MaxResistance at that moment,
        // before the base call.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 25f, _player.MaxResistance));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Removal builds a new effect with the same 25 and the current MaxResistance; if
        // MaxResistance has changed since the item was added, for example after a curse, that
        // value differs.
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 25f, _player.MaxResistance));
        base.RemovedFromInventory(_player);
    }
}
