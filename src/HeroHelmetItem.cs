/// <summary>
/// +5 maximum health and 10% physical resistance while carried.
/// </summary>
public class HeroHelmetItem : InventoryItem
{
    public HeroHelmetItem()
        : base(20, 45, TextManager.getTextManager().GetText("InvItemName_HeroHelmet"), "textures/Bang", InventoryItemType.Physical)
    {
        // Adds Lockerable to the Physical type set by the base constructor.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_HeroHelmet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HeroHelmet");
        SetAllSpriteNumbers(25637);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // The same +5 maximum health as the health pendant.
        _player.HealthMax += 5;
        // Passes the player's MaxResistance where the enemies pass 100.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 10f, _player.MaxResistance));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.HealthMax -= 5;
        // Removes a resist built with the same 10 and MaxResistance as the one added, so together
        // with the line above it undoes both bonuses of AddedToInventory.
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 10f, _player.MaxResistance));
        base.RemovedFromInventory(_player);
    }
}
