/// <summary>
/// A quest potion whose public healthValue and manaValue both start at 0, with UpdateDescription
/// refreshing the text after they change. Using it heals and restores mana by those amounts, cures
/// poison if present, queues a mana burn cure and consumes the potion.
/// </summary>
public class SpiderPotionItem : InventoryItem {
	public int healthValue;

	public int manaValue;

	public SpiderPotionItem()
		: base(15, 50, TextManager.getTextManager().GetText("InvItemName_SpiderPotion"), "textures/ManaPotion", InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Stackable)
	{
		healthValue = 0;
		manaValue = 0;
		itemType |= InventoryItemType.Quest;
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_SpiderPotion"), healthValue, manaValue);
		hueShift = 0.25f;
		SetAllSpriteNumbers(17409);
		usable = true;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	public void UpdateDescription()
	{
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_SpiderPotion"), healthValue, manaValue);
	}

	public override void UseItem()
	{
		// base.UseItem runs first, before the healing and the cure events, and the potion queues
		// its own removal at the end.
		base.UseItem();
		GameManager.player.AddHealth(healthValue, false);
		if (GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
		{
			EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.SpiderPotion));
		}
		GameManager.player.AddMana(manaValue);
		EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
	}
}
