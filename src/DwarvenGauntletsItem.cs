/// <summary>
/// Equipment that adds 20 to the player's bonus damage percentage and 2 to the health bonus while
/// held, and subtracts the same amounts on removal.
/// </summary>
public class DwarvenGauntletsItem : InventoryItem {
	public DwarvenGauntletsItem()
		: base(35, 50, TextManager.getTextManager().GetText("InvItemName_DwarvenGauntlets"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_DwarvenGauntlets");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_DwarvenGauntlets");
		SetAllSpriteNumbers(19462);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Both changes go to GameManager.player, not to the _player argument, and they must mirror
		// the subtractions in RemovedFromInventory.
		GameManager.player.BonusDamagePercentage += 20;
		GameManager.player.HealthBonus += 2;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		GameManager.player.BonusDamagePercentage -= 20;
		GameManager.player.HealthBonus -= 2;
		base.RemovedFromInventory(_player);
	}
}
