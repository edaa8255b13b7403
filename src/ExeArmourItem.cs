/// <summary>
/// Armour that adds a 20-point physical resistance effect instance when it enters the inventory and
/// removes an instance built with the same values when it leaves. Its constructor does not add the
/// Lockerable flag.
/// </summary>
public class ExeArmourItem : InventoryItem {
	public ExeArmourItem()
		: base(1, 1, TextManager.getTextManager().GetText("InvItemName_ExeArmour"), "textures/Bang", InventoryItemType.Physical)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_ExeArmour");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ExeArmour");
		SetAllSpriteNumbers(19465);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		PhysicalResistEffect effect = new PhysicalResistEffect(_player.Effects, 20f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), effect);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// This amount must match the 20 used on add, because removal is given a newly built
		// instance rather than the one that was added.
		PhysicalResistEffect effect = new PhysicalResistEffect(_player.Effects, 20f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), effect);
		base.RemovedFromInventory(_player);
	}
}
