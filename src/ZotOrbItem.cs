/*
 * An inventory item that raises the holder's maximum health by 5 and maximum mana by 3 while it is
 * held. Using it visits every cell of the current grid. For each enemy it adds a ZotEffect, halves
 * the enemy's maximum health and queues a fireball animation at that cell. It then queues one
 * audio event and removes itself from the player's inventory.
 */
using UnityEngine;

/// <summary>
/// Use this item do some stuff
/// Things it should do :
/// -Halve HP of around enemies(actually the entire level!) To a minimum of 1 		
/// -Increase Max player HP & MP by some amount
/// </summary>
public class ZotOrbItem : InventoryItem
{
    #region Methods...

    /// <summary>
    /// Constructor...
    /// </summary>
    public ZotOrbItem()
        : base(45, 100, TextManager.getTextManager().GetText("InvItemName_ZotOrb"), "textures/Bang", InventoryItemType.EnchantedItem)
    {
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_ZotOrb");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ZotOrb");
        hueShift    = 1f/5f;
        SetAllSpriteNumbers(19463);

        usable = true;
        useType = InventoryItemUseInfo.GotoMenu;
    }


    public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);

	    // These amounts must match those subtracted in RemovedFromInventory, or the stats drift
	    // each time the item is picked up and dropped.
	    _player.HealthMax += 5;
        _player.ManaMax   += 3;
	}


	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);

        _player.HealthMax -= 5;
        _player.ManaMax   -= 3;
	}


    public override void UseItem()
    {
        var level = GameManager.gridManager.CurrentGrid;
        // Covers x from 0 to xBlocks-1 and y from 0 to yBlocks-1, so enemies anywhere on the level
        // are hit, not only those near the player.
        for (int x = 0; x < level.xBlocks; x++)
        {
            for (int y = 0; y < level.yBlocks; y++)
            {
                if (level.IsEnemy(x, y))
                {
                    EnemyBase enemy = level.GetEnemy(x, y);

                    enemy.Effects.AddEffect(typeof(ZotEffect));
                    // This changes only HealthMax and never lets it fall below 1. A maximum of 1
                    // halves toward 0 and is held at 1.
                    enemy.HealthMax = Mathf.Max(1, enemy.HealthMax / 2);

                    EventManager.AddEvent(new AnimFireballEvent(new GridPos(x, y), 0.01f));
                }
            }
        }

        EventManager.AddEvent(new AudioCorrosionEvent(0.01f));

        // Removal happens after all the events are queued and before base.UseItem.
        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }

    #endregion
}
