/*
 * An enchanted, lockerable inventory item. Using it queues an experience event for the player and
 * then takes the item out of the player's inventory.
 */
using UnityEngine;

/// <summary>
/// Use this item to gain experience.
/// </summary>
public class YendorAmuletItem : InventoryItem
{
    #region Methods...

    /// <summary>
    /// Constructor...
    /// </summary>
    public YendorAmuletItem() : base(45, 100, TextManager.getTextManager().GetText("InvItemName_YendorAmulet"), "textures/Bang", InventoryItemType.EnchantedItem)
    {
		// Adds Lockerable on top of the EnchantedItem type given to the base constructor.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_YendorAmulet");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_YendorAmulet");
        hueShift    = 1f/5f;
        SetAllSpriteNumbers(9217);

        usable = true;
        useType = InventoryItemUseInfo.GotoMenu;
	}


    public override void UseItem()
    {
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 50, 50));

        // The item is removed directly before base.UseItem runs.
        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }

    #endregion
}
