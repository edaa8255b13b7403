/// <summary>
/// A sword that raises the holder's BaseDamage by 4 when it enters the inventory and lowers it by 4
/// when it leaves.
/// </summary>
public class FineSwordItem : InventoryItem {
	public FineSwordItem()
		: base(15, 35, TextManager.getTextManager().GetText("InvItemName_FineSword"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_FineSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_FineSword");
		SetAllSpriteNumbers(25612);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Keep this value equal to the one subtracted in RemovedFromInventory so that dropping the
		// sword restores the old damage.
		_player.BaseDamage += 4;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BaseDamage -= 4;
		base.RemovedFromInventory(_player);
	}
}
