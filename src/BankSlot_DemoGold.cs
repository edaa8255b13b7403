/// <summary>
/// The demo bank's standing preparation: the run starts with the bank's gold allowance.
/// </summary>
public class BankSlot_DemoGold : BuildingSlot
{
    public BankSlot_DemoGold()
        : base()
    {
        listText = TextManager.Text("Bank_DemoGold_Name");
        toolTip = TextManager.Text("Bank_DemoGold_ToolTip");
        spriteNumber = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 4;
        removable = false;
    }

    public override void InventoryGeneration()
    {
    }
}
