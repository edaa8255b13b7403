using UnityEngine;

/// <summary>
/// Preparation: the blacksmith's bear mace, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class BlackSmith_BearMace : BuildingSlot
{
    public BlackSmith_BearMace()
        : base()
    {
        item = new BearMaceItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
