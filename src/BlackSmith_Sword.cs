using UnityEngine;

/// <summary>
/// Preparation: the blacksmith's sword, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class BlackSmith_Sword : BuildingSlot
{
    public BlackSmith_Sword()
        : base()
    {
        item = new SwordItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
