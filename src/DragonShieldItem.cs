/// <summary>
/// Equipment that gives the holder 18 points of physical and 18 points of magical resistance while
/// it is held. It adds two effect instances when it enters the inventory and removes matching ones
/// when it leaves.
/// </summary>
public class DragonShieldItem : InventoryItem {
	public DragonShieldItem()
		: base(23, 100, TextManager.getTextManager().GetText("InvItemName_DragonShield"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_DragonShield");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonShield");
		SetAllSpriteNumbers(46080);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		PhysicalResistEffect effect = new PhysicalResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), effect);
		MagicResistEffect effect2 = new MagicResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect2);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Removal builds fresh instances with the same values rather than keeping the ones that
		// were added. The amounts here must therefore stay equal to those in AddedToInventory for
		// the two to cancel.
		PhysicalResistEffect effect = new PhysicalResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), effect);
		MagicResistEffect effect2 = new MagicResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect2);
		base.RemovedFromInventory(_player);
	}
}
