/// <summary>
/// Upgrade preview of the bank: the treasury's new gold cap.
/// </summary>
public class BankSlot_GoldMax : BuildingSlot
{
    protected int goldMax;

    public BankSlot_GoldMax(int _goldMax)
        : base()
    {
        goldMax = _goldMax;
        listText = string.Format(TextManager.Text("Bank_GoldMax_Name"), goldMax);
        toolTip = string.Format(TextManager.Text("Bank_GoldMax_ToolTip"), goldMax);
        spriteNumber = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 4;
        removable = false;
    }

    public int GoldMax
    {
        get { return goldMax; }
    }

    public override void InventoryGeneration()
    {
    }
}
