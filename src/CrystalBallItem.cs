/// <summary>
/// An item that queues a CrystalBallUseEvent when used, and may be used only while it has mana
/// charges and the owner can pay goldCost. Entering an inventory registers a CrystalBallHandler,
/// which stays until removal, and resets the charges. SetExplanation rebuilds both texts from
/// manaCharges and goldCost.
/// </summary>
public class CrystalBallItem : InventoryItem {
	private CrystalBallHandler handler;

	public int manaCharges;

	public int goldCost = 4;

	public CrystalBallItem()
		: base(15, 1, TextManager.getTextManager().GetText("InvItemName_CrystalBall"), "textures/Bang", InventoryItemType.Magical)
	{
		itemType |= InventoryItemType.Lockerable;
		manaCharges = 10;
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_CrystalBall"), goldCost);
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_CrystalBall"), manaCharges, goldCost);
		SetAllSpriteNumbers(25600);
		usable = true;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		handler = new CrystalBallHandler(this);
		EventManager.AddHandler(handler);
		// An item coming back from a locker arrives with zero charges, and only other arrivals get
		// the full 10.
		manaCharges = 0;
		if (!FromLocker)
		{
			manaCharges = 10;
		}
		SetExplanation();
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(handler);
		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new CrystalBallUseEvent(owner, this));
		base.UseItem();
	}

	public override void MouseOverItem()
	{
		base.MouseOverItem();
		// Hovering queues the same use event through AddSimulatedEvent instead of AddEvent.
		EventManager.AddSimulatedEvent(new CrystalBallUseEvent(owner, this));
	}

	public void SetExplanation()
	{
		string sealExtra = TextManager.getTextManager().GetText("InvItemDescription_TranslocationSealExtra");
		bool hasSealExtra = false;
		// If the description already ends with the TranslocationSealExtra text, that text is
		// remembered and appended again after the rebuild, so a refresh does not drop it.
		if (description.Contains(sealExtra))
		{
			hasSealExtra = true;
		}
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_CrystalBall"), goldCost);
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_CrystalBall"), manaCharges, goldCost);
		if (hasSealExtra)
		{
			description = description + " " + sealExtra;
		}
	}

	public override bool CanUseNow()
	{
		if (owner == null)
		{
			return false;
		}
		if (Owner.Gold >= goldCost && manaCharges > 0)
		{
			return true;
		}
		return false;
	}
}
