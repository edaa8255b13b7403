/// <summary>
/// 10% magic resistance and +3 maximum health while carried.
/// </summary>
public class ViperWardItem : InventoryItem
{
    public ViperWardItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_ViperWard"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_ViperWard");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ViperWard");
        SetAllSpriteNumbers(25640);
    }

    /// <summary>
    /// Grants one magic-resist instance of 10 and 3 maximum health; RemovedFromInventory takes back
    /// the same two.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        // MaxResistance is read at pickup and passed with the 10 to the effect; removal reads it
        // again when it builds its matching instance.
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_player.Effects, 10f, _player.MaxResistance));
        // Only HealthMax changes here; the current Health is left as it is, both here and on
        // removal.
        _player.HealthMax += 3;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_player.Effects, 10f, _player.MaxResistance));
        _player.HealthMax -= 3;
        base.RemovedFromInventory(_player);
    }
}
