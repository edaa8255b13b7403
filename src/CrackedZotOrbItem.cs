/*
 * While the orb is carried, the player's maximum health is 3 higher and maximum mana 1 higher.
 * AddedToInventory and RemovedFromInventory apply and take back the same amounts. Using the orb
 * visits every cell of the current grid. For each enemy it adds ZotEffect, halves the enemy's
 * maximum health and queues a fireball animation at that cell. It then queues a corrosion sound
 * and removes itself from the inventory.
 */
using UnityEngine;

/// <summary>
/// A lesser zot orb: +3 maximum health and +1 maximum mana while carried; used once, it halves the
/// maximum health of every enemy on the level (floor 1), as ZotOrbItem does.
/// </summary>
public class CrackedZotOrbItem : InventoryItem
{
    public CrackedZotOrbItem()
        : base(20, 40, TextManager.getTextManager().GetText("InvItemName_CrackedZotOrb"), "textures/Bang", InventoryItemType.EnchantedItem)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedZotOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedZotOrb");
        hueShift = 0.4f;
        SetAllSpriteNumbers(19463);
        usable = true;
        useType = InventoryItemUseInfo.GotoMenu;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // RemovedFromInventory undoes exactly these amounts, so changing one without the other
        // leaves the maximums drifting.
        _player.HealthMax += 3;
        _player.ManaMax += 1;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.HealthMax -= 3;
        _player.ManaMax -= 1;
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        GridLevel level = GameManager.gridManager.CurrentGrid;
        for (int x = 0; x < level.xBlocks; x++)
        {
            for (int y = 0; y < level.yBlocks; y++)
            {
                if (level.IsEnemy(x, y))
                {
                    EnemyBase enemy = level.GetEnemy(x, y);
                    enemy.Effects.AddEffect(typeof(ZotEffect));
                    // The division is integer and never goes below 1: 7 becomes 3, and 1 gives 0,
                    // which is raised to 1.
                    enemy.HealthMax = Mathf.Max(1, enemy.HealthMax / 2);
                    EventManager.AddEvent(new AnimFireballEvent(new GridPos(x, y), 0.01f));
                }
            }
        }
        EventManager.AddEvent(new AudioCorrosionEvent(0.01f));
        // The orb is removed before base.UseItem, so it works once.
        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }
}
