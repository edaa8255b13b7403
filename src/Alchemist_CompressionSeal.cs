using UnityEngine;

/// <summary>
/// Preparation: the alchemist's compression seal, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class Alchemist_CompressionSeal : BuildingSlot
{
    public Alchemist_CompressionSeal()
        : base()
    {
        item = new CompressionSealItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
