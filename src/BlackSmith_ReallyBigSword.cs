using UnityEngine;

/// <summary>
/// Preparation: the blacksmith's really big sword, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class BlackSmith_ReallyBigSword : BuildingSlot
{
    public BlackSmith_ReallyBigSword()
        : base()
    {
        item = new ReallyBigSwordItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
