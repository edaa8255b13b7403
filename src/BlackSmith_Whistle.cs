using UnityEngine;

/// <summary>
/// Preparation: the blacksmith's whistle, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class BlackSmith_Whistle : BuildingSlot
{
    public BlackSmith_Whistle()
        : base()
    {
        item = new WhistleItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
