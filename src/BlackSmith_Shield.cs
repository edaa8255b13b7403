using UnityEngine;

/// <summary>
/// Preparation: the blacksmith's shield, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class BlackSmith_Shield : BuildingSlot
{
    public BlackSmith_Shield()
        : base()
    {
        item = new ShieldItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
