/// <summary>
/// A locker whose item died with its hero: the item can be bought back for its cost
/// (ReclaimLockerEvent); it is not taken into runs.
/// </summary>
public class LockerSlot_reclaim : LockerSlot
{
    public LockerSlot_reclaim(InventoryItem _item)
        : base(_item)
    {
        removable = false;
    }

    public override string ToolTip
    {
        get { return string.Format(TextManager.Text("AdventurersGuild_Locker_Reclaim"), cost) + "\n" + base.ToolTip; }
    }

    public override void InventoryGeneration()
    {
    }
}
