/*
 * Keeps a list of potion items whose types are rebuilt into the player's inventory when
 * inventories are generated; the slot cannot be removed.
 */
using System.Collections.Generic;

/// <summary>
/// The potions the witch brews for a run: up to MaxSize of them, carried in the inventory.
/// </summary>
public class PotionSlot : BuildingSlot
{
    protected int maxSize;
    protected List<InventoryItem> potionList;

    public PotionSlot()
        : base()
    {
        maxSize = 3;
        potionList = new List<InventoryItem>();
        listText = TextManager.Text("Witch_PotionSlot_Name");
        toolTip = TextManager.Text("Witch_PotionSlot_ToolTip");
        removable = false;
    }

    public int MaxSize
    {
        get { return maxSize; }
        set { maxSize = value; }
    }

    public List<InventoryItem> PotionList
    {
        get { return potionList; }
        set { potionList = value; }
    }

    public override void InventoryGeneration()
    {
        // With no player, nothing is added.
        if (GameManager.player == null)
            return;

        foreach (InventoryItem potion in potionList)
        {
            // Builds a new instance from each potion's type, so the listed items act as templates
            // and are never handed out themselves; a failed build is skipped.
            InventoryItem newPotion = (InventoryItem)InstanceBuilder.Build(potion.GetType());
            if (newPotion != null)
                GameManager.player.Inventory.AddItem(newPotion, true);
        }
    }
}
