/// <summary>
/// A seal: using it arms its click handler in place of the current one, which the handler puts
/// back when done; the seal is spent by the handler. Its name, description and explanation are
/// the text keys InvItemName_, InvItemDescription_ and InvItemExplanation_ with the seal's name.
/// </summary>
public abstract class SealItem : InventoryItem
{
	protected SealItem(string _sealName, int _spriteNumber)
		: base(10, 25, TextManager.getTextManager().GetText("InvItemName_" + _sealName), "textures/Bang", InventoryItemType.Magical | InventoryItemType.Usable)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_" + _sealName);
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_" + _sealName);
		SetAllSpriteNumbers(_spriteNumber);
		usable = true;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	/// <summary>
	/// The seal's own click handler, which puts _oldClickHandler back when done.
	/// </summary>
	protected abstract GameEventHandler CreateClickHandler(GameEventHandler _oldClickHandler);

	public override void UseItem()
	{
		GameEventHandler oldClickHandler = EventManager.GetHandlerByType(typeof(ClickHandler));
		if (oldClickHandler != null)
		{
			EventManager.RemoveHandler(oldClickHandler);
			EventManager.AddHandler(CreateClickHandler(oldClickHandler));
		}
		base.UseItem();
	}
}
