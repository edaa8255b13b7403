/// <summary>
/// +3 maximum health and +2 maximum mana while carried.
/// </summary>
public class SoulOrbItem : InventoryItem
{
    public SoulOrbItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_SoulOrb"), "textures/Bang", InventoryItemType.Physical)
    {
        // Lockerable is added on top of the Physical type given to the base constructor.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_SoulOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SoulOrb");
        SetAllSpriteNumbers(25639);
    }

    /// <summary>
    /// These +3 health and +2 mana maximums are taken back in RemovedFromInventory, so both methods
    /// must change the same amounts. Otherwise each pick-up and drop would shift the player's
    /// maximums. Only the maximums change here, not current health or mana.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.HealthMax += 3;
        _player.ManaMax += 2;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.HealthMax -= 3;
        _player.ManaMax -= 2;
        base.RemovedFromInventory(_player);
    }
}
