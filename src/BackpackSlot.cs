/// <summary>
/// A backpack slot: one of the player's own lockerable items, carried into the run at double its
/// base value. The backpack fills Item and Cost when the preparations are shown.
/// </summary>
public class BackpackSlot : BuildingSlot
{
    public BackpackSlot()
        : base()
    {
    }

    public override string ListText
    {
        get
        {
            if (item == null)
                return TextManager.Text("Backpack_Empty_Name");
            return base.ListText;
        }
    }

    public override string ToolTip
    {
        get
        {
            if (item == null)
                return TextManager.Text("Backpack_Empty_ToolTip");
            return base.ToolTip;
        }
    }
}
