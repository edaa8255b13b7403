/// <summary>
/// 1 life steal while carried.
/// </summary>
public class BloodySigilItem : InventoryItem
{
    public BloodySigilItem()
        : base(15, 30, TextManager.getTextManager().GetText("InvItemName_BloodySigil"), "textures/Bang", InventoryItemType.Physical)
    {
        // The OR adds Lockerable and keeps the Physical type set by the base constructor.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BloodySigil");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BloodySigil");
        SetAllSpriteNumbers(25627);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The life steal amount of 1 must match the removal below.
        _player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 1));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Uses the same type and amount of 1 as AddedToInventory, so picking up and dropping the
        // sigil stay a matched pair.
        _player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 1));
        base.RemovedFromInventory(_player);
    }
}
