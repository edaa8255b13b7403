/// <summary>
/// 15% physical resistance while carried.
/// </summary>
public class StoneSigilItem : InventoryItem
{
    public StoneSigilItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_StoneSigil"), "textures/Bang", InventoryItemType.Physical)
    {
        // OR keeps the Physical type from the base constructor and adds Lockerable.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_StoneSigil");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_StoneSigil");
        SetAllSpriteNumbers(25659);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The resistance is 15, with the player's MaxResistance, read at the moment of adding, as
        // its limit.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 15f, _player.MaxResistance));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Passes a new effect built from the same arguments as the one added in AddedToInventory,
        // so the removal names the same 15 resistance.
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 15f, _player.MaxResistance));
        base.RemovedFromInventory(_player);
    }
}
