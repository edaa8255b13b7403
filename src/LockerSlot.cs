using UnityEngine;

/// <summary>
/// An Adventurers Guild locker: holds an item carried into every run. Its cost is the item's
/// value rounded up to ten.
/// </summary>
public class LockerSlot : BuildingSlot
{
    public LockerSlot()
        : base()
    {
        spriteNumber = -1;
    }

    public LockerSlot(InventoryItem _item)
        : base()
    {
        item = _item;
        if (item != null)
            cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }

    public override string ListText
    {
        get
        {
            if (item == null)
                return TextManager.Text("AdventurersGuild_Locker_Empty");
            return base.ListText;
        }
    }

    public override string ToolTip
    {
        get
        {
            if (item == null)
                return TextManager.Text("AdventurersGuild_Locker_EmptyTooltip");
            return base.ToolTip;
        }
    }
}
