/*
 * An item that stores a healing fraction in healthCharge. When used with a positive charge, it
 * heals the player by that fraction of maximum health and empties the charge. A FireHeartHandler
 * stays registered for as long as the item is held, and SetExplanation shows the charge as a whole
 * percent.
 */
using System;
using UnityEngine;

public class FireHeartItem : InventoryItem {
	private FireHeartHandler handler;

	/// <summary>
	/// This is a fraction of HealthMax. It starts at 0, and nothing in this class raises it.
	/// </summary>
	public float healthCharge;

	public FireHeartItem()
		: base(20, 1, TextManager.getTextManager().GetText("InvItemName_FireHeart"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_FireHeart");
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_FireHeart"), 0);
		SetAllSpriteNumbers(19466);
		usable = true;
		useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		handler = new FireHeartHandler(this);
		EventManager.AddHandler(handler);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(handler);
		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		if (healthCharge > 0f)
		{
			// Healing rounds down, so HealthMax 30 at a charge of 0.25 heals 7, not 7.5.
			int val = (int)Math.Floor((float)GameManager.player.HealthMax * healthCharge);
			GameManager.player.AddHealth(val, false);
			healthCharge = 0f;
			conversionValue = 1;
			SetExplanation();
			EventManager.AddEvent(new AnimHealEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.01f));
			EventManager.AddEvent(new AudioBuffEvent(0f));
		}
		else
		{
			EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
		}
		base.UseItem();
	}

	public void SetExplanation()
	{
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_FireHeart"), Mathf.FloorToInt(healthCharge * 100f));
	}
}
