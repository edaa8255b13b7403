using System.Collections.Generic;

/// <summary>
/// Sorts the pickups of one block by SortPriority, so plain pickups stack in front of the
/// interactions (altars, stairs, shops) they lie on.
/// </summary>
public class PickupComparer : IComparer<PickupBase>
{
    public int Compare(PickupBase _a, PickupBase _b)
    {
        if (_a == _b)
            return 0;
        if (_a == null)
            return 1;
        if (_b == null)
            return -1;
        return _a.SortPriority.CompareTo(_b.SortPriority);
    }
}
