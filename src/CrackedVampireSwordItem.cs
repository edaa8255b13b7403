/// <summary>
/// 1 life steal while carried.
/// </summary>
public class CrackedVampireSwordItem : InventoryItem
{
    public CrackedVampireSwordItem()
        : base(10, 20, TextManager.getTextManager().GetText("InvItemName_CrackedVampireSword"), "textures/Bang", InventoryItemType.Physical)
    {
        // Bitwise OR keeps the Physical flag from the base call and adds Lockerable.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedVampireSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedVampireSword");
        SetAllSpriteNumbers(25626);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Each add puts in a life-steal effect of amount 1, keyed by its type, before the base
        // item logic runs.
        _player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 1));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Mirrors the add: same type key and amount 1, passed as a newly built instance rather
        // than the one added.
        _player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 1));
        base.RemovedFromInventory(_player);
    }
}
