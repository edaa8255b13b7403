/// <summary>
/// Equipment that gives 15 points of magic resistance and 3 extra maximum mana while held, and
/// undoes both when it leaves the inventory.
/// </summary>
public class ElvenBootsItem : InventoryItem {
	public ElvenBootsItem()
		: base(35, 50, TextManager.getTextManager().GetText("InvItemName_ElvenBoots"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_ElvenBoots");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ElvenBoots");
		SetAllSpriteNumbers(9231);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		MagicResistEffect effect = new MagicResistEffect(_player.Effects, 15f, _player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect);
		_player.ManaMax += 3;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		MagicResistEffect effect = new MagicResistEffect(_player.Effects, 15f, _player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect);
		_player.ManaMax -= 3;
		// Lowering ManaMax can leave current mana above the new cap, so mana is clamped: at 12 of
		// 12, removal sets ManaMax to 9 and mana drops from 12 to 9.
		if (_player.Mana > _player.ManaMax)
		{
			_player.Mana = _player.ManaMax;
		}
		base.RemovedFromInventory(_player);
	}
}
