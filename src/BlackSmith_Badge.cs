using UnityEngine;

/// <summary>
/// Preparation: the blacksmith's badge of honour, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class BlackSmith_Badge : BuildingSlot
{
    public BlackSmith_Badge()
        : base()
    {
        item = new BadgeOfHonourItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
