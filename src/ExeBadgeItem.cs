/// <summary>
/// A two-charge item. When the player has no DeathProtectionEffect, using it spends a charge,
/// registers a PlayerDeathProtectionHandler and plays a protection animation at the player's tile;
/// otherwise it only plays the unable-to-use sound.
/// </summary>
public class ExeBadgeItem : InventoryItem {
	public ExeBadgeItem()
		: base(1, 1, TextManager.getTextManager().GetText("InvItemName_ExeBadge"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Stackable)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_ExeBadge");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ExeBadge");
		hueShift = 0.5f;
		SetAllSpriteNumbers(9224);
		usable = true;
		Charges = 2;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	public override void UseItem()
	{
		if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			// Each charge also lowers Value by valuePerCharge, with a floor of 0. The first use
			// leaves 1 charge, and the second reaches 0 and queues the badge's removal.
			Charges--;
			Value -= valuePerCharge;
			if (Value < 0)
			{
				Value = 0;
			}
			if (Charges <= 0)
			{
				EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
			}
			EventManager.AddHandler(new PlayerDeathProtectionHandler());
			EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
		}
		else
		{
			EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
		}
		base.UseItem();
	}

	public override bool CanUseNow()
	{
		if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			return false;
		}
		return true;
	}
}
