using System;
using UnityEngine;

/// <summary>
/// One entry of a building: a preparation the player can take into a run (an item, an effect, a
/// god...), or an upgrade preview. A slot that holds an item shows that item; others set their
/// own text and icon.
/// </summary>
public class BuildingSlot
{
    protected int cost;
    protected InventoryItem item;
    protected string listText;
    protected string toolTip;
    protected bool removable;
    protected int spriteNumber;
    protected string spritePath;
    protected float hueShift;

    public BuildingSlot()
    {
        cost = 0;
        item = null;
        listText = string.Empty;
        toolTip = string.Empty;
        removable = true;
        spriteNumber = -1;
        spritePath = string.Empty;
        hueShift = 0f;
    }

    #region accessors
    public int Cost
    {
        get { return cost; }
        set { cost = value; }
    }

    public InventoryItem Item
    {
        get { return item; }
        set { item = value; }
    }

    /// <summary>
    /// The name shown in lists; an item slot shows its item's name.
    /// </summary>
    public virtual string ListText
    {
        get
        {
            if (listText == string.Empty && item != null)
                return item.Name;
            return listText;
        }
    }

    public virtual string ToolTip
    {
        get
        {
            if (toolTip == string.Empty && item != null)
                return item.Description;
            return toolTip;
        }
    }

    /// <summary>
    /// Whether the player may take the slot out of the run's preparations again.
    /// </summary>
    public bool Removable
    {
        get { return removable; }
        set { removable = value; }
    }
    #endregion

    #region methods
    public virtual int GetSpriteNumber()
    {
        if (spriteNumber < 0 && item != null)
            return item.SpriteNumber;
        return spriteNumber;
    }

    public virtual string GetSpritePath()
    {
        return spritePath;
    }

    public virtual float GetHueShift()
    {
        if (spriteNumber < 0 && item != null)
            return item.HueShift;
        return hueShift;
    }

    /// <summary>
    /// Called as the kingdom fills the carrier for the run, after the shop pool and gods are set;
    /// slots that change them override it.
    /// </summary>
    public virtual void PrepareRun()
    {
    }

    /// <summary>
    /// Called as the player is set up for the run: an item slot puts a fresh copy of its item in
    /// the inventory.
    /// </summary>
    public virtual void InventoryGeneration()
    {
        if (item != null && GameManager.player != null)
        {
            InventoryItem newItem = (InventoryItem)InstanceBuilder.Build(item.GetType());
            if (newItem != null)
            {
                newItem.FromLocker = true;
                GameManager.player.Inventory.AddItem(newItem, true);
            }
        }
    }

    /// <summary>
    /// Called as each dungeon level is generated; slots that change the dungeon override it.
    /// </summary>
    public virtual void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
    }
    #endregion
}
