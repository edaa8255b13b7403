/// <summary>
/// A sword that adds a MagicDamageEffect to the holder while held and removes it by type when
/// dropped. The same effect is recorded in AddedEffects at construction.
/// </summary>
public class FlamingSwordItem : InventoryItem {
	public FlamingSwordItem()
		: base(27, 25, TextManager.getTextManager().GetText("InvItemName_FlameSword"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical)
	{
		showCodex = false;
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_FlameSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_FlameSword");
		hueShift = 0.25f;
		SetAllSpriteNumbers(19460);
		AddedEffects.AddEffect(typeof(MagicDamageEffect));
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(MagicDamageEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Removal here is by type alone, unlike the resistance items, which remove a specific
		// instance.
		_player.Effects.RemoveEffect(typeof(MagicDamageEffect));
		base.RemovedFromInventory(_player);
	}
}
