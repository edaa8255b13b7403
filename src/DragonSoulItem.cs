/// <summary>
/// A stackable item that keeps a DragonSoulHandler registered with the event manager while it is
/// held. Its texts quote randomPercentage, which starts at 15.
/// </summary>
public class DragonSoulItem : InventoryItem {
	protected DragonSoulHandler handler;

	public int randomPercentage;

	public DragonSoulItem()
		: base(23, 50, TextManager.getTextManager().GetText("InvItemName_DragonSoul"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical)
	{
		randomPercentage = 15;
		itemType |= InventoryItemType.Lockerable;
		itemType |= InventoryItemType.Stackable;
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_DragonSoul"), randomPercentage);
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_DragonSoul"), randomPercentage);
		hueShift = 0.75f;
		SetAllSpriteNumbers(9219);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		handler = new DragonSoulHandler(this);
		EventManager.AddHandler(handler);
		// Each time the item enters an inventory it also queues a DesertDragonLockCurseEvent
		// before base handling runs, and removal only unregisters the handler.
		EventManager.AddEvent(new DesertDragonLockCurseEvent());
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(handler);
		base.RemovedFromInventory(_player);
	}
}
