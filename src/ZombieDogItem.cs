/*
 * An inventory item that adds 10 to the holder's bonus damage percentage while it is in the
 * inventory. Using it registers a ZombieDogHandler bound to this item, queues an audio event and
 * queues its own removal from the owner's inventory.
 */
using UnityEngine;

/// <summary>
/// Use this item do some stuff
/// Things it should do :
/// -summons a zombie dog
/// -increase damage by 10%
/// </summary>
public class ZombieDogItem : InventoryItem
{
    #region Variables...
	private ZombieDogHandler handler;
    #endregion


    #region Methods...
    /// <summary>
    /// Constructor...
    /// </summary>
    public ZombieDogItem() : base(1, 0, TextManager.getTextManager().GetText("InvItemName_ZombieDog"), "textures/Bang", InventoryItemType.EnchantedItem)
    {
        itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_ZombieDog");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ZombieDog");
        SetAllSpriteNumbers(25601);

        usable = true;
        useType = InventoryItemUseInfo.GotoMenu;
    }


	public override void AddedToInventory(PlayerObject _player)
	{
		// Paired with the subtraction in RemovedFromInventory, so adding and then removing the
		// item leaves the bonus unchanged.
		_player.BonusDamagePercentage += 10;
		base.AddedToInventory(_player);
	}


	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BonusDamagePercentage -= 10;
		base.RemovedFromInventory(_player);
	}


    public override void UseItem()
	{
        // The handler is kept in a field and given this item, so it outlives the use call.
        handler = new ZombieDogHandler(this);
		EventManager.AddHandler(handler);
		EventManager.AddEvent(new AudioBuffEvent(0f));
        // Removal is queued as an event for owner, not done directly as in the other items.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

        base.UseItem();
	}
    #endregion
}
