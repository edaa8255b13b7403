using UnityEngine;

/// <summary>
/// Preparation: the alchemist's transmutation seal, carried into the run. Its cost is the item's value rounded up to ten.
/// </summary>
public class Alchemist_TransmutationSeal : BuildingSlot
{
    public Alchemist_TransmutationSeal()
        : base()
    {
        item = new TransmutationSealItem();
        cost = Mathf.CeilToInt((float)item.Value / 10) * 10;
    }
}
