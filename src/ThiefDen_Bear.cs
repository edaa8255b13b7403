/// <summary>
/// Preparation (the thieves' den): a bear mace bought from the den, carried into the run.
/// </summary>
public class ThiefDen_Bear : BuildingSlot
{
    public ThiefDen_Bear()
        : base()
    {
        item = new BearMaceItem();
        listText = TextManager.Text("ThiefDen_Bear_Name");
        toolTip = TextManager.Text("ThiefDen_Bear_ToolTip");
        cost = 150;
    }
}
