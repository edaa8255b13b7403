/// <summary>
/// A stackable sword that gives the holder a PoisonStackStrikeEffect built with 99 while held, and
/// also records one such effect in its own AddedEffects.
/// </summary>
public class GGVenomSwordItem : InventoryItem {
	public GGVenomSwordItem()
		: base(16, 50, TextManager.getTextManager().GetText("InvItemName_VenomSword"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Stackable)
	{
		showCodex = false;
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_GGVenomSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_VenomSword");
		SetAllSpriteNumbers(9225);
		AddedEffects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(AddedEffects, 99));
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 99));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Removal passes a new instance built with the same argument, so this 99 must match the
		// one in AddedToInventory.
		_player.Effects.RemoveEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 99));
		base.RemovedFromInventory(_player);
	}
}
